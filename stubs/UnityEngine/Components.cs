// Stand-in for the Unity engine: the built-in components that the scripts use. There are no
// animation clips, meshes or pixels: an Animator records the state played, a Collider is a sphere.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>The last state played, for the host to read.</summary>
        public string state { get; private set; }
        public void Play(string stateName) => state = stateName;
    }

    public class Collider : Component
    {
        /// <summary>Set by the host.</summary>
        public float radius = 0.5f;
    }
}

namespace UnityEngine.Animations
{
    // Only so that the scripts' using lines compile.
    internal class Placeholder { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray()) call(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour { }

    public class Text : Behaviour
    {
        public string text;
    }

    public class Dropdown : Behaviour
    {
        public class OptionData
        {
            public string text;
        }

        public List<OptionData> options = new List<OptionData>();
        public Events.UnityEvent<int> onValueChanged = new Events.UnityEvent<int>();
        int current;

        /// <summary>A change fires onValueChanged.</summary>
        public int value
        {
            get => current;
            set
            {
                if (value == current) return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
