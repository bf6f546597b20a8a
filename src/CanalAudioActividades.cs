using UnityEngine;

public class CanalAudioActividades : MonoBehaviour
{
    public bool playingIntro;
    public bool cambioPista;
    public AudioSource audioSonando;

    // Start is called before the first frame update
    void Start()
    {
        audioSonando = GetComponent<AudioSource>();
        // This only marks the intro; nothing plays until cambioPista is set.
        playingIntro = true;
    }

    // Update is called once per frame
    void Update()
    {
        // cambioPista is a one-shot request. It is cleared once handled, so Play or Stop, chosen
        // by playingIntro, runs once.
        if(playingIntro == true && cambioPista == true)
        {
            audioSonando.Play();
            cambioPista = false;
        }

        if(playingIntro == false && cambioPista == true)
        {
            audioSonando.Stop();
            cambioPista = false;
        }
    }
}
