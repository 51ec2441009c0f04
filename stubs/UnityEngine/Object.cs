// Stand-in for the Unity engine: objects, game objects, components and transforms, as the scripts use them.
// Members marked "host side" are not called by the scripts; the host (example/) and the tests use them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    public enum Space { World, Self }

    public class Object
    {
        public string name;
        internal bool m_destroyed;

        internal virtual bool alive { get { return !m_destroyed; } }

        //a destroyed object counts as null
        public static implicit operator bool(Object _object)
        {
            return !ReferenceEquals(_object, null) && _object.alive;
        }

        public static bool operator ==(Object _a, Object _b)
        {
            return ((bool)_a || (bool)_b) ? ReferenceEquals(_a, _b) : true;
        }

        public static bool operator !=(Object _a, Object _b)
        {
            return !(_a == _b);
        }

        public override bool Equals(object _other)
        {
            return ReferenceEquals(this, _other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static T Instantiate<T>(T _original) where T : Object
        {
            Transform source = ((GameObject)(Object)_original).transform;
            return (T)Instantiate(_original, source.position, source.rotation);
        }

        //copies a game object with its children and components; the clone has no parent
        public static Object Instantiate(Object _original, Vector3 _position, Quaternion _rotation)
        {
            GameObject clone = ((GameObject)_original).Clone();
            clone.name += "(Clone)";
            clone.transform.position = _position;
            clone.transform.eulerAngles = _rotation.eulerAngles;
            clone.Activate();
            return clone;
        }

        public static void Destroy(Object _object)
        {
            if (_object)
            {
                ((GameObject)_object).Kill();
            }
        }

        public static void DestroyObject(Object _object)
        {
            Destroy(_object);
        }
    }

    public sealed class GameObject : Object
    {
        internal static List<GameObject> s_all = new List<GameObject>();
        internal List<Component> m_components = new List<Component>();
        bool m_active = true;
        public string tag = "Untagged";

        public GameObject(string _name)
        {
            name = _name;
            transform = new Transform { gameObject = this };
            m_components.Add(transform);
            s_all.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get { return m_active; } }

        public bool activeInHierarchy
        {
            get { return m_active && !m_destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        //host side: every object of the scene, prefabs and inactive ones too
        public static IEnumerable<GameObject> all { get { return s_all; } }

        public static GameObject Find(string _name)
        {
            return s_all.FirstOrDefault(o => o.name == _name && o.activeInHierarchy);
        }

        public void SetActive(bool _value)
        {
            m_active = _value;
            Activate();
        }

        public T GetComponent<T>()
        {
            return m_components.OfType<T>().FirstOrDefault();
        }

        //host side
        public T[] GetComponents<T>()
        {
            return m_components.OfType<T>().ToArray();
        }

        //host side: the scripts' objects are built by the scenes
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            m_components.Add(component);
            Activate();
            return component;
        }

        //runs Awake on the components that are now active in the hierarchy and not yet awake
        internal void Activate()
        {
            if (!activeInHierarchy)
                return;
            foreach (MonoBehaviour behaviour in m_components.OfType<MonoBehaviour>().ToArray())
            {
                if (!behaviour.m_awoken)
                {
                    behaviour.m_awoken = true;
                    behaviour.Call("Awake", null);
                }
            }
            foreach (Transform child in transform.m_children.ToArray())
                child.gameObject.Activate();
        }

        internal GameObject Clone()
        {
            GameObject clone = new GameObject(name) { tag = tag, m_active = m_active };
            clone.transform.m_localPosition = transform.m_localPosition;
            clone.transform.eulerAngles = transform.eulerAngles;
            clone.transform.localScale = transform.localScale;
            foreach (Component component in m_components)
            {
                if (!(component is Transform))
                    clone.m_components.Add(component.Copy(clone));
            }
            foreach (Transform child in transform.m_children)
                child.gameObject.Clone().transform.SetParent(clone.transform, false);
            return clone;
        }

        internal void Kill()
        {
            m_destroyed = true;
            s_all.Remove(this);
            transform.SetParent(null);
            foreach (Transform child in transform.m_children.ToArray())
                child.gameObject.Kill();
        }

        //sends a message to the scripts on this object
        internal void Send(string _message, object _argument)
        {
            foreach (MonoBehaviour behaviour in m_components.OfType<MonoBehaviour>().ToArray())
                behaviour.Call(_message, _argument);
        }
    }

    public class Component : Object
    {
        internal bool m_awoken, m_started;

        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public string tag { get { return gameObject.tag; } }

        internal override bool alive { get { return !m_destroyed && gameObject; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.m_children)
            {
                if (found == null)
                    found = child.GetComponentInChildren<T>();
            }
            return found;
        }

        //host side: what the component shows when the host prints its object (nothing here)
        public override string ToString()
        {
            return "";
        }

        //a new component of the same type: public and [SerializeField] fields are copied, the others keep their initial values
        internal Component Copy(GameObject _owner)
        {
            Component copy = (Component)Activator.CreateInstance(GetType());
            copy.gameObject = _owner;
            for (Type type = GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsPublic || field.IsDefined(typeof(SerializeField)))
                        field.SetValue(copy, field.GetValue(this));
                }
            }
            return copy;
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        //calls a lifecycle or message method found by name, whatever its access; an exception in it is not swallowed
        internal void Call(string _message, object _argument)
        {
            MethodInfo method = GetType().GetMethod(_message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return;
            try
            {
                method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { _argument });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    //positions are kept relative to the parent; the parent's turn and scale are not applied to its children
    public sealed class Transform : Component
    {
        Transform m_parent;
        internal List<Transform> m_children = new List<Transform>();
        internal Vector3 m_localPosition;
        public Vector3 eulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return m_parent == null ? m_localPosition : m_parent.position + m_localPosition; }
            set { m_localPosition = m_parent == null ? value : value - m_parent.position; }
        }

        public Quaternion rotation { get { return Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); } }

        //host side
        public Transform parent { get { return m_parent; } }

        //host side
        public int childCount { get { return m_children.Count; } }

        //host side
        public Transform GetChild(int _index)
        {
            return m_children[_index];
        }

        public void SetParent(Transform _parent)
        {
            SetParent(_parent, true);
        }

        public void SetParent(Transform _parent, bool _worldPositionStays)
        {
            Vector3 world = position;
            m_parent?.m_children.Remove(this);
            m_parent = _parent;
            m_parent?.m_children.Add(this);
            if (_worldPositionStays)
                position = world;
        }

        //finds a child by name, or a descendant by a path such as "a/b"; inactive ones too
        public Transform FindChild(string _path)
        {
            Transform found = this;
            foreach (string part in _path.Split('/'))
                found = found?.m_children.FirstOrDefault(c => c.gameObject.name == part);
            return found;
        }

        public void Translate(Vector3 _translation)
        {
            Translate(_translation, Space.Self);
        }

        public void Translate(Vector3 _translation, Space _relativeTo)
        {
            position += _relativeTo == Space.World ? _translation : rotation * _translation;
        }
    }
}
