using UnityEngine;

public class AudioLogic : MonoBehaviour
{
    public bool isPlaying;
    public bool toggleChange;
    public AudioSource currentAudio;
    // Start is called before the first frame update
    void Start()
    {
        currentAudio = GetComponent<AudioSource>();
        isPlaying = true;
    }

    // Update is called once per frame
    void Update()
    {
        // toggleChange is a one-shot request. It is cleared after acting, so each request plays or
        // stops currentAudio once.
        if (isPlaying && toggleChange) {
            currentAudio.Play();
            toggleChange = false;
        }
        if (!isPlaying && toggleChange)
        {
            currentAudio.Stop();
            toggleChange = false;
        }
    }
}
