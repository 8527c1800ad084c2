// Stand-in for Unity's engine (UnityEngine): AudioClip and AudioSource. No sound is made (a play prints a line); a source knows
// whether it is playing, on the real-time clock as audio runs in Unity (Time.timeScale does not stop it).
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            AudioClip clip = new AudioClip();
            clip.name = name;
            clip.length = (float)lengthSamples / frequency;
            return clip;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool playOnAwake = true;
        bool playing;
        bool paused;
        float end;

        public bool isPlaying
        {
            get { return playing && (loop || Time.realtimeSinceStartup < end); }
        }

        void Awake()
        {
            if (playOnAwake && clip != null)
            {
                Play();
            }
        }

        // Resumes after Pause, else starts from the beginning.
        public void Play()
        {
            if (paused)
            {
                paused = false;
                playing = true;
                end += Time.realtimeSinceStartup;
                return;
            }
            PlayDelayed(0f);
        }

        public void PlayDelayed(float delay)
        {
            paused = false;
            playing = clip != null;
            if (playing)
            {
                end = Time.realtimeSinceStartup + delay + clip.length / Mathf.Abs(pitch);
                System.Console.WriteLine("[Speaker] " + name + " plays " + clip.name + (delay > 0f ? " after " + delay.ToString(System.Globalization.CultureInfo.InvariantCulture) + " s" : ""));
            }
        }

        public void Pause()
        {
            if (isPlaying)
            {
                paused = true;
                end -= Time.realtimeSinceStartup;
            }
            playing = false;
        }

        public void Stop()
        {
            playing = false;
            paused = false;
        }
    }
}
