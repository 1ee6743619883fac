// Stand-in for the Unity engine's scene objects (a host program, not rebuilt): only what the scripts
// and the engine's part call. Objects live in one scene; Destroy takes effect at once, and the
// engine's part runs the frames itself, through GameObject.SendMessage.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            var component = obj as Component;
            if (component != null) component.gameObject.components.Remove(component);
            else ((GameObject)obj).Remove();
        }

        /// <summary>
        /// This gives a new object that holds only a Transform, the original's name with "(Clone)",
        /// and the given position and rotation, unlike Unity, which also copies the original's
        /// components and children.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            // This includes components of inactive children too, unlike Unity, whose call without
            // arguments leaves inactive objects out.
            return gameObject.components.OfType<T>().Concat(transform.children.SelectMany(child => child.GetComponentsInChildren<T>())).ToArray();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Camera : Component
    {
        /// <summary>
        /// This is a plain field that stays null until code sets it, unlike Unity, which finds the
        /// enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main;
        public float fieldOfView = 60;
        public float orthographicSize = 5;
    }

    public sealed class GameObject : Object
    {
        private static readonly List<GameObject> Scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Scene.Add(this);
        }

        public Transform transform { get; private set; }

        private bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        /// <summary>
        /// The first active object of that name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>
        /// Adds the component and calls its Awake and OnEnable, where it has them.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Call(component, "Awake", null);
            Call(component, "OnEnable", null);
            return component;
        }

        public void SetActiveRecursively(bool state)
        {
            active = state;
            foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
        }

        /// <summary>
        /// Calls the method of that name, of any access, on each MonoBehaviour of this object, with
        /// the value where it takes one argument.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            // Where no MonoBehaviour of the object has the method, nothing happens, unlike Unity,
            // whose default option logs an error.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray()) Call(behaviour, methodName, value);
        }

        private static void Call(Component component, string methodName, object value)
        {
            for (Type type = component.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (method == null) continue;
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                return;
            }
        }

        internal void Remove()
        {
            Scene.Remove(this);
            transform.parent = null;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Remove();
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform mParent;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        /// <summary>
        /// Setting the parent links the child and keeps its world position and rotation.
        /// </summary>
        public Transform parent
        {
            get { return mParent; }
            set
            {
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                if (mParent != null) mParent.children.Remove(this);
                mParent = value;
                if (value != null) value.children.Add(this);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public Vector3 position
        {
            get { return mParent == null ? localPosition : mParent.TransformPoint(localPosition); }
            set { localPosition = mParent == null ? value : mParent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
            set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        /// <summary>
        /// A point of this transform's space in world space.
        /// </summary>
        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 inParent = localPosition + localRotation * new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
            return mParent == null ? inParent : mParent.TransformPoint(inParent);
        }

        private Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 local = Quaternion.Inverse(localRotation) * ((mParent == null ? point : mParent.InverseTransformPoint(point)) - localPosition);
            return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
        }

        /// <summary>
        /// Moves along this transform's own axes.
        /// </summary>
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
    }
}
