// Stand-in for Unity's GameObject: components, active state, layer and primitives.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public enum PrimitiveType { Cube, Cylinder, Plane }

    public sealed class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;
        public int layer;
        public Transform transform { get; }
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Renderer renderer => GetComponent<Renderer>();
        public Collider collider => GetComponent<Collider>();

        public GameObject(string name = "GameObject", params Type[] components) {
            this.name = name;
            transform = (Transform)AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
            foreach (var type in components.Where(t => t != typeof(RectTransform)))
                AddComponent(type);
        }

        public Component AddComponent(Type componentType) {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            // Awake follows here, or after the level is built, whether or not the object is
            // active; Unity sends it only once the object is active.
            Engine.Register(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Only the flag changes; unlike Unity, no OnEnable or OnDisable is sent.
        /// </summary>
        public void SetActive(bool value) => active = value;

        /// <summary>Cube 1x1x1, cylinder 1x2x1, plane 10x0x10, each with a renderer and a collider of that size.</summary>
        public static GameObject CreatePrimitive(PrimitiveType type) {
            var primitive = new GameObject(type.ToString());
            primitive.AddComponent<Renderer>().material = new Material("Default-Material");
            primitive.AddComponent<Collider>().size = type == PrimitiveType.Cube ? Vector3.one
                : type == PrimitiveType.Cylinder ? new Vector3(1, 2, 1) : new Vector3(10, 0, 10);
            return primitive;
        }
    }
}
