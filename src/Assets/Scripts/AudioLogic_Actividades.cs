/*
 * Plays or stops the AudioSource on the same GameObject whenever another component raises change,
 * choosing by isPlaying: play, delayed by the clip's own length, or stop. Change is cleared after
 * either action, so each request acts once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AudioLogic_Actividades : MonoBehaviour
{
    public bool isPlaying;
    public bool change;
    public AudioSource audioActivity;
    // Start is called before the first frame update
    void Start()
    {
        audioActivity = GetComponent<AudioSource>();
        isPlaying = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (isPlaying && change) { 
            audioActivity.PlayDelayed(audioActivity.clip.length);
            change = false;
        }
        if (!isPlaying && change) {
            audioActivity.Stop();
            change = false;
        }
    }

    public IEnumerator waiterShow() {
        yield return new WaitForSeconds(audioActivity.clip.length);
        Debug.Log(audioActivity.clip.length);
    }
}
