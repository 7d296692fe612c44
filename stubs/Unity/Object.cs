// Stand-in for UnityEngine.Object, Component, Behaviour, MonoBehaviour and GameObject:
// names, Unity's == null for destroyed objects, Instantiate / Destroy / DontDestroyOnLoad,
// components on game objects, active state and the message life cycle (run by Engine).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] string m_Name;
        [NonSerialized] internal bool m_Destroyed;

        public virtual string name
        {
            get => m_Name;
            set => m_Name = value;
        }

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.m_Destroyed;

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x), yNull = IsNull(y);
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);

        public override bool Equals(object other)
        {
            if (other is Object o)
            {
                return this == o;
            }
            return other == null && m_Destroyed;
        }

        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static void Destroy(Object obj) => Engine.QueueDestroy(obj);

        public static void DontDestroyOnLoad(Object target) => Engine.DontDestroyOnLoad(target);

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Cloner.Instantiate(original, parent);
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject m_GameObject;

        public GameObject gameObject => m_GameObject;

        public Transform transform => m_GameObject.transform;

        public override string name
        {
            get => m_GameObject.name;
            set => m_GameObject.name = value;
        }

        public T GetComponent<T>() => m_GameObject.GetComponent<T>();

        public T[] GetComponents<T>() => m_GameObject.GetComponents<T>();
    }

    public class Behaviour : Component
    {
        bool m_Enabled = true;
        // Life-cycle state (not copied by Instantiate).
        [NonSerialized] internal bool m_Awoken;
        [NonSerialized] internal bool m_EnableCalled;
        [NonSerialized] internal bool m_Started;
        [NonSerialized] internal LinkedListNode<Behaviour> m_UpdateNode;

        public bool enabled
        {
            get => m_Enabled;
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }
                m_Enabled = value;
                if (m_Awoken && !m_Destroyed && m_GameObject.activeInHierarchy)
                {
                    if (value)
                    {
                        Engine.Enable(this);
                    }
                    else
                    {
                        Engine.Disable(this);
                    }
                }
            }
        }

        /// <summary>
        /// Internal here, while Unity's isActiveAndEnabled is public, and it reads only the flag
        /// Engine sets once OnEnable has run, not enabled or the active state.
        /// </summary>
        internal bool isActiveAndEnabled => m_EnableCalled;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal List<Coroutine> m_Coroutines;

        public Coroutine StartCoroutine(IEnumerator routine) => Coroutine.Start(this, routine);

        public void StopCoroutine(Coroutine routine)
        {
            routine?.Stop();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        // Nodes of a placeholder prefab (and their clones) make a missing child on Find and add a
        // missing component on GetComponent.
        internal bool m_Placeholder;
        // A root that sits in the scene (or in DontDestroyOnLoad); prefab assets do not.
        internal bool m_Listed;

        public GameObject(string name, params Type[] components)
        {
            bool rect = false;
            foreach (var t in components)
            {
                if (t == typeof(RectTransform) || t.Namespace == "UnityEngine.UI")
                {
                    rect = true;
                }
            }
            Init(name, rect);
            Engine.AddRoot(this);
            foreach (var t in components)
            {
                if (!typeof(Transform).IsAssignableFrom(t))
                {
                    AddComponent(t);
                }
            }
        }

        GameObject()
        {
        }

        void Init(string name, bool rect)
        {
            this.name = name;
            m_Transform = rect ? new RectTransform() : new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
        }

        // An engine-made node (prefab, placeholder child, clone): no life cycle runs here.
        internal static GameObject CreateNode(string name, Transform parent, bool placeholder, bool rect = true)
        {
            var go = new GameObject();
            go.Init(name, rect);
            go.m_Placeholder = placeholder;
            if (parent != null)
            {
                go.m_Transform.m_Parent = parent;
                parent.m_Children.Add(go.m_Transform);
            }
            return go;
        }

        public Transform transform => m_Transform;

        public GameObject gameObject => this;

        public bool activeSelf => m_ActiveSelf;

        public bool activeInHierarchy
        {
            get
            {
                if (!m_ActiveSelf || m_Destroyed)
                {
                    return false;
                }
                var parent = m_Transform.m_Parent;
                return parent != null ? parent.m_GameObject.activeInHierarchy : m_Listed;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            bool now = activeInHierarchy;
            if (now && !was)
            {
                Engine.ActivateTree(this);
            }
            else if (was && !now)
            {
                Engine.DeactivateTree(this);
            }
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (c is Behaviour b && activeInHierarchy)
            {
                Engine.AwakeAndEnable(b);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in m_Components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            // On a placeholder node a missing component of a concrete non-Transform type is
            // created and returned; Unity's GetComponent never adds a component and gives null
            // when there is none.
            if (m_Placeholder && IsAddable(typeof(T)))
            {
                return (T)(object)AddComponent(typeof(T));
            }
            return default;
        }

        // Lookup without the placeholder's adding (for the player).
        internal T FindComponent<T>() where T : Component
        {
            foreach (var c in m_Components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return null;
        }

        /// <summary>
        /// Internal here but public in Unity, so only code in this assembly can call it on a
        /// GameObject; Component.GetComponents forwards to it.
        /// </summary>
        internal T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (var c in m_Components)
            {
                if (c is T t)
                {
                    list.Add(t);
                }
            }
            return list.ToArray();
        }

        static bool IsAddable(Type t)
        {
            return typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !typeof(Transform).IsAssignableFrom(t);
        }
    }
}
