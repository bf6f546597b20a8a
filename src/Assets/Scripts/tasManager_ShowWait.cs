/*
 * Runs delayed callbacks. tareas.Nueva stores an action with a due time of Time.time plus a delay
 * in a static list. Each frame, tasManager_ShowWait fires and removes the first due entry it
 * finds, so due tasks run one per frame in list order.
 */
using System.Collections.Generic;
using UnityEngine;
using static tareas;

public class tasManager_ShowWait : MonoBehaviour
{

    public keyboardMappingTest keyboardMapping;
    // Start is called before the first frame update
    void Start()
    {
        
    }


    void Update()
    {
    foreach (var tarea in tareas.listaTareas)
         {
             if (Time.time > tarea.momentoInicio)
             {
                 tarea.accion();
                 tareas.listaTareas.Remove(tarea);
                 // Returning right after Remove stops the foreach from continuing over a modified
                 // List, which would throw.
                 return;
             }
         }
    }

}

public static class tareas
{



    public static List<tarea> listaTareas = new List<tarea>();
    public static void Nueva(float tiempo, System.Action action)
    {
        listaTareas.Add(new tarea
        {
            momentoInicio = Time.time + tiempo,
            accion = action
        });
    }

    public class tarea
    {
        public float momentoInicio;
        
        public System.Action accion;
    }
    
}
