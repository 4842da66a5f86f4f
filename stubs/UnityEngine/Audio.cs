// Stand-in for UnityEngine.AudioSource and AudioClip: play state and settings, no sound.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        private float volumeValue = 1f;
        private bool isStarted;
        private bool isPaused;
        private double startTime;

        public AudioClip clip { get; set; }
        public float pitch { get; set; } = 1f;

        public float volume
        {
            get { return volumeValue; }
            set { volumeValue = Mathf.Clamp(value, 0f, 1f); }
        }

        // A delayed play counts once its delay of game time has passed.
        public bool isPlaying => isStarted && !isPaused && startTime <= Time.scaledTime;

        public void Play()
        {
            PlayDelayed(0f);
        }

        public void PlayDelayed(float delay)
        {
            isStarted = true;
            isPaused = false;
            startTime = Time.scaledTime + delay;
        }

        public void Pause()
        {
            isPaused = true;
        }

        public void UnPause()
        {
            isPaused = false;
        }
    }
}

// HH_ItemManager imports this namespace and uses nothing from it.
namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
    }
}
