// Stand-in for Unity (not Unity): AudioClip, AudioSource and AudioListener. Nothing is heard; a sound that starts
// is reported as "play: SOURCE (CLIP)", and it plays for its clip's length of game time.
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        /// <summary>
        /// A writable field here; Unity's AudioClip.length is read-only and comes from the audio
        /// data.
        /// </summary>
        public float length;
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        float startsAt = -1, endsAt = -1, oneShotsEnd = -1;

        public bool isPlaying => (startsAt >= 0 && Time.time >= startsAt && Time.time < endsAt) || Time.time < oneShotsEnd;

        public void Play()
        {
            PlayDelayed(0);
        }

        public void PlayDelayed(float delay)
        {
            if (!isActiveAndEnabled || clip == null)
            {
                return;
            }
            startsAt = Time.time + delay;
            endsAt = startsAt + clip.length;
            Player.delayed.Remove(this);
            if (delay > 0)
            {
                Player.delayed.Add(this);
            }
            else
            {
                Report(clip);
            }
        }

        /// <summary>
        /// volumeScale is ignored here; Unity scales the shot's loudness by it.
        /// </summary>
        public void PlayOneShot(AudioClip shot, float volumeScale = 1)
        {
            if (!isActiveAndEnabled || shot == null)
            {
                return;
            }
            oneShotsEnd = Math.Max(oneShotsEnd, Time.time + shot.length);
            Report(shot);
        }

        public void Stop()
        {
            startsAt = endsAt = oneShotsEnd = -1;
            Player.delayed.Remove(this);
        }

        internal void Starting()
        {
            if (Time.time >= startsAt)
            {
                Player.delayed.Remove(this);
                Report(clip);
            }
        }

        void Report(AudioClip sound)
        {
            Player.Say("play: " + name + " (" + sound.name + ")" + (AudioListener.volume == 0 || volume == 0 ? " muted" : ""));
        }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume = 1;
    }
}
