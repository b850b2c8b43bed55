// Stand-in for the Unity engine's Object, GameObject, Component, MonoBehaviour and Transform: Unity
// can't run here, so these hold the scene's objects the way the scripts use them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Clones a GameObject with its components (field values copied; references to the original
        /// or its components point at the clone's), places it at the scene's root and adds it.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject clone = new GameObject(source.name + "(Clone)");
            clone.tag = source.tag;
            clone.SetActive(source.activeSelf);
            var copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance) { [source] = clone };
            clone.components.Clear();
            foreach (Component component in source.components)
            {
                Component copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                if (copy is MonoBehaviour behaviour) behaviour.started = false;
                if (copy is Transform transform) clone.transform = transform;
                copies[component] = copy;
                clone.components.Add(copy);
            }
            foreach (Component copy in clone.components)
                for (Type type = copy.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(copy);
                        if (value != null && copies.TryGetValue(value, out object mapped)) field.SetValue(copy, mapped);
                    }
            clone.transform.parent = null;
            clone.transform.localPosition = position;
            clone.transform.localRotation = rotation;
            return clone as T;
        }

        /// <summary>Removes the object (and what it holds) from the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Engine.destroyed.Add((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active_self = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public bool activeSelf => active_self;
        public bool activeInHierarchy => active_self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public bool active
        {
            get => activeInHierarchy;
            set => SetActive(value);
        }

        public void SetActive(bool value)
        {
            active_self = value;
        }

        /// <summary>A RectTransform takes the place of the plain Transform, as in Unity.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is Transform added)
            {
                components.Remove(transform);
                transform = added;
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

        /// <summary>An active object with that tag, else null.</summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.Find(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Calls the method by name after that many seconds of scaled time.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.clock + time));
        }
    }

    public class Transform : Component
    {
        Transform parent_transform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Quaternion localRotation = Quaternion.identity;

        /// <summary>Setting the parent keeps the world rotation, as in Unity.</summary>
        public Transform parent
        {
            get => parent_transform;
            set
            {
                Quaternion world = rotation;
                parent_transform = value;
                rotation = world;
            }
        }

        public Quaternion rotation
        {
            get => parent_transform == null ? localRotation : parent_transform.rotation * localRotation;
            set => localRotation = parent_transform == null ? value : Quaternion.Inverse(parent_transform.rotation) * value;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
    }
}
