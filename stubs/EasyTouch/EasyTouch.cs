// Stand-in for EasyTouch: the gesture events the scripts listen to, raised by the host.
public static class EasyTouch
{
    public enum SwipeType
    {
        Left,
        Right,
        Up,
        Down
    }

    public delegate void SwipeEndHandler(Gesture gesture);
    public delegate void LongTapStartHandler(Gesture gesture);
    public delegate void LongTapEndHandler(Gesture gesture);

    public static event SwipeEndHandler On_SwipeEnd;
    public static event LongTapStartHandler On_LongTapStart;
    public static event LongTapEndHandler On_LongTapEnd;

    public static void RaiseSwipe(SwipeType type)
    {
        if (On_SwipeEnd != null)
        {
            On_SwipeEnd(new Gesture { swipe = type });
        }
    }

    public static void RaiseLongTapStart()
    {
        if (On_LongTapStart != null)
        {
            // A long tap carries no data here; the EasyTouch Gesture also reports the finger and
            // touch position.
            On_LongTapStart(new Gesture());
        }
    }

    public static void RaiseLongTapEnd()
    {
        if (On_LongTapEnd != null)
        {
            On_LongTapEnd(new Gesture());
        }
    }
}

public class Gesture
{
    public EasyTouch.SwipeType swipe;
}
