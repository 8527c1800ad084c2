// Stand-in for Stan's Android Native (UnionAssets.FLE): named events with Action or Action<CEvent> listeners.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnionAssets.FLE
{
    public class CEvent
    {
        public readonly object data;

        public CEvent(object data)
        {
            this.data = data;
        }
    }

    public class EventDispatcher : MonoBehaviour
    {
        private readonly Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();

        public void addEventListener(string eventName, Action handler)
        {
            Add(eventName, handler);
        }

        public void addEventListener(string eventName, Action<CEvent> handler)
        {
            Add(eventName, handler);
        }

        public void removeEventListener(string eventName, Action handler)
        {
            Remove(eventName, handler);
        }

        public void removeEventListener(string eventName, Action<CEvent> handler)
        {
            Remove(eventName, handler);
        }

        public void dispatch(string eventName, object data = null)
        {
            List<Delegate> list;
            if (!listeners.TryGetValue(eventName, out list))
            {
                return;
            }
            CEvent e = new CEvent(data);
            // A copy: listeners often remove themselves while being called.
            foreach (Delegate d in list.ToArray())
            {
                Action plain = d as Action;
                if (plain != null)
                {
                    plain();
                }
                else
                {
                    ((Action<CEvent>)d)(e);
                }
            }
        }

        private void Add(string eventName, Delegate handler)
        {
            List<Delegate> list;
            if (!listeners.TryGetValue(eventName, out list))
            {
                list = new List<Delegate>();
                listeners[eventName] = list;
            }
            if (!list.Contains(handler))
            {
                list.Add(handler);
            }
        }

        private void Remove(string eventName, Delegate handler)
        {
            List<Delegate> list;
            if (listeners.TryGetValue(eventName, out list))
            {
                list.Remove(handler);
            }
        }
    }
}
