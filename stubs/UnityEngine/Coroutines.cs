// Stand-in for Unity's engine (UnityEngine): coroutines and their yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string method;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        object wait;
        int frame;
        float until;

        internal bool Ready(bool endOfFrame)
        {
            if (wait is WaitForEndOfFrame)
            {
                return endOfFrame;
            }
            if (endOfFrame || frame >= Host.frame)
            {
                return false;
            }
            if (wait is WaitForSeconds)
            {
                return Time.time >= until;
            }
            if (wait is Coroutine c)
            {
                return c.done;
            }
            return !(wait is WWW w) || w.isDone;
        }

        // Runs the routine (and any IEnumerator it yields, nested) up to its next yield.
        internal void Run()
        {
            while (stack.Count > 0 && !done)
            {
                IEnumerator e = stack.Peek();
                bool more;
                try
                {
                    more = e.MoveNext();
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                    break;
                }
                if (!more)
                {
                    stack.Pop();
                    continue;
                }
                wait = e.Current;
                if (wait is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                frame = Host.frame;
                if (wait is WaitForSeconds ws)
                {
                    until = Time.time + ws.seconds;
                }
                return;
            }
            done = true;
            Host.coroutines.Remove(this);
        }
    }
}
