// Stand-in for the Unity engine (UnityEngine.Events): UnityAction and UnityEvent, an event of listeners
// added at run time, invoked in the order they were added.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    [Serializable]
    public class UnityEvent
    {
        private readonly List<UnityAction> _calls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            _calls.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            _calls.RemoveAll(c => c == call);
        }

        public void RemoveAllListeners()
        {
            _calls.Clear();
        }

        // calls every listener; one added or removed meanwhile counts from the next Invoke
        public void Invoke()
        {
            foreach (UnityAction call in _calls.ToArray()) {
                call();
            }
        }
    }
}
