// Stand-in for Unity's engine (UnityEngine): Animation, Animator, AnimatorStateInfo. There are no clips or
// frames: Animation records which clip plays, each lasting 1 s of game time.
namespace UnityEngine
{
    public class Animation : Behaviour
    {
        const float ClipLength = 1f;
        string playing;
        float end = float.NegativeInfinity;

        public bool Play()
        {
            return Play(null);
        }

        // Like Unity, playing the clip that already plays does not restart it.
        public bool Play(string animation)
        {
            if (!IsPlaying(animation))
            {
                playing = animation;
                end = Time.time + ClipLength;
            }
            return true;
        }

        public void Rewind()
        {
            Rewind(playing);
        }

        public void Rewind(string animation)
        {
            if (IsPlaying(animation))
            {
                end = Time.time + ClipLength;
            }
        }

        public bool IsPlaying(string animation)
        {
            return playing == animation && Time.time < end;
        }
    }

    // No state machine here: triggers have nothing to drive.
    public class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
        }
    }

    public struct AnimatorStateInfo
    {
    }
}
