// Plain stand-in for Unity's engine part (serialized fields and Instantiate's cloning); not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Which fields Unity would serialize: public instance fields and [SerializeField] non-public ones, base classes
    /// included, not static, const, readonly or [NonSerialized], of a serializable type.
    /// </summary>
    internal static class Serialized
    {
        private static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();

        internal static FieldInfo[] Fields(Type type)
        {
            if (s_fields.TryGetValue(type, out var cached)) return cached;

            var result = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) &&
                                t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) ||
                        !IsSerializableType(f.FieldType))
                    {
                        continue;
                    }

                    result.Add(f);
                }
            }

            return s_fields[type] = result.ToArray();
        }

        internal static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        internal static Type ElementType(Type t) => t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];

        internal static bool IsPlainSerializableClass(Type t) =>
            t.IsClass && !t.IsAbstract && !typeof(Object).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t) &&
            t.IsDefined(typeof(SerializableAttribute), false) && !(t.Namespace ?? "").StartsWith("System");

        internal static bool IsSerializableType(Type t)
        {
            // Any non-generic struct counts as serializable here, even one without [Serializable];
            // Unity serializes a custom struct only when it is marked [Serializable].
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || (t.IsValueType && !t.IsGenericType))
            {
                return true;
            }

            if ((t.IsArray && t.GetArrayRank() == 1) || IsList(t))
            {
                var element = ElementType(t);
                return !element.IsArray && !IsList(element) && IsSerializableType(element);
            }

            return IsPlainSerializableClass(t);
        }

        /// <summary>Copies the serialized fields; references found in the map are replaced by their clones.</summary>
        internal static void CopyFields(object source, object target, Dictionary<Object, Object> map)
        {
            foreach (var f in Fields(source.GetType())) f.SetValue(target, CopyValue(f.GetValue(source), map));
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                // A null field stays null in the clone, while Unity's serializer keeps no null for
                // a field of a plain [Serializable] class and gives the clone a new default
                // instance there.
                case null:
                    return null;
                case Object o:
                    return map != null && map.TryGetValue(o, out var mapped) ? mapped : o;
                case string _:
                    return value;
                case Array array:
                {
                    var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                    for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);

                    return copy;
                }
            }

            var type = value.GetType();
            if (type.IsValueType) return value;

            if (IsList(type))
            {
                var copy = (IList)Activator.CreateInstance(type);
                foreach (var item in (IList)value) copy.Add(CopyValue(item, map));

                return copy;
            }

            if (IsPlainSerializableClass(type))
            {
                var copy = Activator.CreateInstance(type, true);
                CopyFields(value, copy, map);
                return copy;
            }

            return value;
        }
    }

    internal static class Cloner
    {
        /// <summary>
        /// Clones the whole hierarchy of a GameObject (or of a component's GameObject), copies the serialized fields,
        /// points references into the original hierarchy at their clones, then runs Awake/OnEnable of the clones.
        /// </summary>
        internal static Object Instantiate(Object original, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");

            if (parent == null) parent = null; // a destroyed parent counts as none

            var sourceRoot = original as GameObject ?? (original as Component)?.gameObject;
            // Only a GameObject or a component can be cloned here, and any other Object, such as a
            // ScriptableObject, throws; Unity's Instantiate copies those as well.
            if (sourceRoot == null) throw new ArgumentException("Instantiate: cannot clone " + original);

            var map = new Dictionary<Object, Object>();
            var pairs = new List<KeyValuePair<Component, Component>>();
            var root = CloneTree(sourceRoot, null, map, pairs);
            root.name = sourceRoot.name + "(Clone)";
            foreach (var pair in pairs)
            {
                Serialized.CopyFields(pair.Key, pair.Value, map);
                if (pair.Key is Behaviour behaviour) ((Behaviour)pair.Value).enabled = behaviour.enabled;
            }

            bool scene = parent == null || parent.gameObject.isScene;
            MarkScene(root, scene);
            var rootTransform = root.transform;
            if (parent != null)
            {
                rootTransform.parentInternal = parent;
                parent.children.Add(rootTransform);
            }
            else if (scene) World.roots.Add(root);

            if (parent == null)
            {
                rootTransform.localPosition = sourceRoot.transform.position;
                rootTransform.localRotation = sourceRoot.transform.rotation;
            }

            World.Sync(root);
            return original is GameObject ? root : map[original];
        }

        private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map,
            List<KeyValuePair<Component, Component>> pairs)
        {
            var clone = new GameObject(source.name, false) { activeSelfInternal = source.activeSelfInternal };
            map[source] = clone;
            map[source.transform] = clone.transform;
            clone.transform.localPosition = source.transform.localPosition;
            clone.transform.localRotation = source.transform.localRotation;
            clone.transform.localScale = source.transform.localScale;
            if (parent != null)
            {
                clone.transform.parentInternal = parent;
                parent.children.Add(clone.transform);
            }

            foreach (var component in source.components)
            {
                if (component is Transform) continue;

                var componentClone = clone.AddComponentRaw(component.GetType());
                map[component] = componentClone;
                pairs.Add(new KeyValuePair<Component, Component>(component, componentClone));
            }

            foreach (var child in source.transform.children) CloneTree(child.gameObject, clone.transform, map, pairs);

            return clone;
        }

        private static void MarkScene(GameObject go, bool scene)
        {
            go.isScene = scene;
            foreach (var c in go.components) World.Register(c);

            foreach (var child in go.transform.children) MarkScene(child.gameObject, scene);
        }
    }
}
