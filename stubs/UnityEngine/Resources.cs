// Plain stand-in for Unity's engine part (Resources: JSON prefabs and assets, .txt, .png, placeholders); not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;
using StbImageSharp;

namespace UnityEngine
{
    /// <summary>
    /// Loads from `$GAME_RESOURCES` or `&lt;AppContext.BaseDirectory&gt;/Resources`: X.json (a prefab when it has
    /// "components" or "children", else a ScriptableObject asset with "type"), X.png (Texture2D + Sprite), X.txt
    /// (TextAsset). Loaded assets are cached per path. A missing AudioClip, Sprite or TMP_FontAsset is a named blank
    /// placeholder.
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<string, List<Object>> s_cache = new Dictionary<string, List<Object>>();

        private static string Root
        {
            get
            {
                var root = Environment.GetEnvironmentVariable("GAME_RESOURCES");
                return string.IsNullOrEmpty(root) ? Path.Combine(AppContext.BaseDirectory, "Resources") : root;
            }
        }

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;

            path = path.Replace('\\', '/').Trim('/');
            if (!s_cache.TryGetValue(path, out var loaded))
            {
                loaded = new List<Object>();
                s_cache[path] = loaded;
                LoadFiles(path, loaded);
            }

            foreach (var o in loaded)
            {
                if (systemTypeInstance.IsInstanceOfType(o)) return o;

                if (o is GameObject prefab && typeof(Component).IsAssignableFrom(systemTypeInstance))
                {
                    var component = prefab.GetComponent(systemTypeInstance);
                    if (component != null) return component;
                }
            }

            // Unity's Resources.Load returns null when no asset of the type is at the path. This
            // stub instead returns a blank named placeholder for AudioClip, Sprite and
            // TMP_FontAsset. It also adds the placeholder to the path's cache list, so later loads
            // of that path and type return the same instance.
            var placeholder = Placeholder(path, systemTypeInstance);
            if (placeholder != null) loaded.Add(placeholder);

            return placeholder;
        }

        internal static void ClearCache() => s_cache.Clear();

        private static void LoadFiles(string path, List<Object> into)
        {
            var basePath = Path.Combine(Root, path);
            var name = Path.GetFileName(path);
            try
            {
                // In Unity, a .json file under Resources loads only as a TextAsset. Here the same
                // file is also parsed by JsonLoader into a prefab or ScriptableObject, and its
                // TextAsset is added last, after any png and txt assets.
                var json = File.Exists(basePath + ".json") ? File.ReadAllText(basePath + ".json") : null;
                if (json != null) JsonLoader.Load(json, path + ".json", name, into);

                if (File.Exists(basePath + ".png"))
                {
                    // In Unity, a PNG in Resources loads as a Texture2D or a Sprite depending on
                    // its import settings. Here every .png yields both a Texture2D and a Sprite
                    // covering the whole image.
                    var image = ImageResult.FromMemory(File.ReadAllBytes(basePath + ".png"), ColorComponents.RedGreenBlueAlpha);
                    var texture = new Texture2D(image.Width, image.Height) { name = name };
                    for (int row = 0; row < image.Height; row++)
                    {
                        for (int x = 0; x < image.Width; x++)
                        {
                            int i = (row * image.Width + x) * 4;
                            texture.SetPixel(x, image.Height - 1 - row,
                                new Color32(image.Data[i], image.Data[i + 1], image.Data[i + 2], image.Data[i + 3]));
                        }
                    }

                    into.Add(texture);
                    into.Add(new Sprite(texture, new Rect(0, 0, image.Width, image.Height)) { name = name });
                }

                if (File.Exists(basePath + ".txt"))
                {
                    into.Add(new TextAsset(File.ReadAllText(basePath + ".txt")) { name = name });
                }

                if (json != null) into.Add(new TextAsset(json) { name = name });
            }
            catch (Exception e)
            {
                Debug.LogError("Resources: " + path + ": " + (e.InnerException ?? e).Message);
            }
        }

        private static Object Placeholder(string path, Type type)
        {
            var name = Path.GetFileName(path);
            if (type == typeof(AudioClip)) return new AudioClip(name);

            if (type == typeof(Sprite))
            {
                return new Sprite(new Texture2D(1, 1) { name = name }, new Rect(0, 0, 1, 1)) { name = name };
            }

            if (type.Name == "TMP_FontAsset" && typeof(ScriptableObject).IsAssignableFrom(type))
            {
                var font = ScriptableObject.CreateInstance(type);
                font.name = name;
                return font;
            }

            return null;
        }
    }

    /// <summary>Reads the JSON prefab and ScriptableObject format of the contract (see Resources).</summary>
    internal static class JsonLoader
    {
        private static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();
        private static bool s_referencesLoaded;

        private sealed class Context { public string file; public GameObject root; }

        internal static void Load(string json, string file, string name, List<Object> into)
        {
            var options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
            using (var doc = JsonDocument.Parse(json, options))
            {
                var element = doc.RootElement;
                var context = new Context { file = file };
                if (element.TryGetProperty("type", out var typeName) && !element.TryGetProperty("components", out _) &&
                    !element.TryGetProperty("children", out _))
                {
                    var type = ResolveType(typeName.GetString(), typeof(ScriptableObject));
                    if (type == null)
                    {
                        Debug.LogError("Resources: " + file + ": unknown ScriptableObject type " + typeName.GetString());
                        return;
                    }

                    var asset = (ScriptableObject)Activator.CreateInstance(type, true);
                    asset.name = name;
                    into.Add(asset);
                    if (element.TryGetProperty("fields", out var fields)) SetFields(asset, fields, context);

                    World.Send(asset, World.Msg.Awake);
                    World.Send(asset, World.Msg.OnEnable);
                    return;
                }

                var pending = new List<KeyValuePair<object, JsonElement>>();
                context.root = Build(element, null, name, context, pending);
                into.Add(context.root);
                foreach (var p in pending) SetFields(p.Key, p.Value, context);
            }
        }

        /// <summary>Builds a template object tree (not in the scene, never awake).</summary>
        private static GameObject Build(JsonElement e, Transform parent, string defaultName, Context context,
            List<KeyValuePair<object, JsonElement>> pending)
        {
            var go = new GameObject(e.TryGetProperty("name", out var n) ? n.GetString() : defaultName, false);
            if (parent != null)
            {
                go.transform.parentInternal = parent;
                parent.children.Add(go.transform);
            }

            if (e.TryGetProperty("active", out var active)) go.activeSelfInternal = active.GetBoolean();

            if (e.TryGetProperty("position", out var position))
            {
                go.transform.localPosition = (Vector3)Convert(position, typeof(Vector3), context);
            }

            if (e.TryGetProperty("rotation", out var rotation))
            {
                go.transform.localRotation = Quaternion.Euler((Vector3)Convert(rotation, typeof(Vector3), context));
            }

            if (e.TryGetProperty("scale", out var scale)) go.transform.localScale = (Vector3)Convert(scale, typeof(Vector3), context);

            if (e.TryGetProperty("components", out var components))
            {
                var autoAdded = new List<Component>();
                foreach (var ce in components.EnumerateArray())
                {
                    var typeName = ce.GetProperty("type").GetString();
                    var type = ResolveType(typeName, typeof(Component));
                    if (type == null)
                    {
                        Debug.LogError("Resources: " + context.file + ": unknown component type " + typeName + " on " + go.name);
                        continue;
                    }

                    Component component = autoAdded.Find(c => c.GetType() == type);
                    if (type == typeof(Transform)) component = go.transform;
                    else if (component != null) autoAdded.Remove(component);
                    else
                    {
                        int before = go.components.Count;
                        component = go.AddComponent(type);
                        for (int i = before; i < go.components.Count; i++)
                        {
                            if (go.components[i] != component) autoAdded.Add(go.components[i]);
                        }
                    }

                    if (ce.TryGetProperty("enabled", out var enabled))
                    {
                        if (component is Behaviour behaviour) behaviour.enabled = enabled.GetBoolean();
                        else if (component is Renderer renderer) renderer.enabled = enabled.GetBoolean();
                    }

                    if (ce.TryGetProperty("fields", out var fields)) pending.Add(new KeyValuePair<object, JsonElement>(component, fields));
                }
            }

            if (e.TryGetProperty("children", out var children))
            {
                foreach (var child in children.EnumerateArray()) Build(child, go.transform, "GameObject", context, pending);
            }

            return go;
        }

        /// <summary>Sets the serialized fields named in the JSON object.</summary>
        private static void SetFields(object target, JsonElement fields, Context context)
        {
            var type = target.GetType();
            foreach (var p in fields.EnumerateObject())
            {
                var field = Array.Find(Serialized.Fields(type), f => f.Name == p.Name);
                if (field != null)
                {
                    field.SetValue(target, Convert(p.Value, field.FieldType, context));
                    continue;
                }

                Debug.LogWarning("Resources: " + context.file + ": " + type.Name + " has no serialized field '" + p.Name + "'");
            }
        }

        private static object Convert(JsonElement e, Type t, Context context)
        {
            if (e.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;

            if (typeof(Object).IsAssignableFrom(t)) return Reference(e, t, context);

            if (t == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();

            if (t == typeof(bool)) return e.ValueKind == JsonValueKind.Number ? e.GetDouble() != 0 : e.GetBoolean();

            if (t.IsEnum) return e.ValueKind == JsonValueKind.String ? Enum.Parse(t, e.GetString(), true) : Enum.ToObject(t, e.GetInt64());

            if (t.IsPrimitive) return System.Convert.ChangeType(e.GetDouble(), t, CultureInfo.InvariantCulture);

            if (t == typeof(Color) && e.ValueKind == JsonValueKind.String) return HexColor(e.GetString(), context);

            if (e.ValueKind == JsonValueKind.Array && t.IsValueType)
            {
                var v = new float[e.GetArrayLength()];
                int i = 0;
                foreach (var item in e.EnumerateArray()) v[i++] = item.GetSingle();

                float At(int index, float fallback) => index < v.Length ? v[index] : fallback;
                if (t == typeof(Vector2)) return new Vector2(At(0, 0), At(1, 0));
                if (t == typeof(Vector3)) return new Vector3(At(0, 0), At(1, 0), At(2, 0));
                if (t == typeof(Vector4)) return new Vector4(At(0, 0), At(1, 0), At(2, 0), At(3, 0));
                if (t == typeof(Vector2Int)) return new Vector2Int((int)At(0, 0), (int)At(1, 0));
                if (t == typeof(Quaternion)) return new Quaternion(At(0, 0), At(1, 0), At(2, 0), At(3, 1));
                if (t == typeof(Color)) return new Color(At(0, 0), At(1, 0), At(2, 0), At(3, 1));
                if (t == typeof(Color32)) return new Color32((byte)At(0, 0), (byte)At(1, 0), (byte)At(2, 0), (byte)At(3, 255));
                if (t == typeof(Rect)) return new Rect(At(0, 0), At(1, 0), At(2, 0), At(3, 0));
                if (t == typeof(RectInt)) return new RectInt((int)At(0, 0), (int)At(1, 0), (int)At(2, 0), (int)At(3, 0));
            }

            if ((t.IsArray || Serialized.IsList(t)) && e.ValueKind == JsonValueKind.Array)
            {
                var elementType = Serialized.ElementType(t);
                var items = new List<object>();
                foreach (var item in e.EnumerateArray()) items.Add(Convert(item, elementType, context));

                if (t.IsArray)
                {
                    var array = Array.CreateInstance(elementType, items.Count);
                    for (int i = 0; i < items.Count; i++) array.SetValue(items[i], i);

                    return array;
                }

                var list = (IList)Activator.CreateInstance(t);
                foreach (var item in items) list.Add(item);

                return list;
            }

            if (e.ValueKind == JsonValueKind.Object && (t.IsValueType || Serialized.IsPlainSerializableClass(t)))
            {
                var value = Activator.CreateInstance(t, true);
                SetFields(value, e, context);
                return value;
            }

            throw new FormatException(context.file + ": cannot read a " + t.Name + " from " + e.GetRawText());
        }

        private static Color HexColor(string s, Context context)
        {
            s = s.TrimStart('#');
            if ((s.Length != 6 && s.Length != 8) || !uint.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v))
            {
                throw new FormatException(context.file + ": bad colour #" + s);
            }

            if (s.Length == 6) v = (v << 8) | 0xFF;

            return new Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
        }

        /// <summary>{"ref": "Child/Grandchild"} inside the prefab, {"asset": "Path"} (or a plain string) from Resources.</summary>
        private static object Reference(JsonElement e, Type t, Context context)
        {
            string assetPath = null, refPath = null;
            if (e.ValueKind == JsonValueKind.String) assetPath = e.GetString();
            else if (e.ValueKind == JsonValueKind.Object)
            {
                if (e.TryGetProperty("ref", out var r)) refPath = r.GetString();
                else if (e.TryGetProperty("asset", out var a)) assetPath = a.GetString();
            }

            if (refPath != null)
            {
                var go = context.root;
                foreach (var part in refPath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var next = go?.transform.children.Find(c => c.gameObject.name == part);
                    go = next?.gameObject;
                }

                if (go == null)
                {
                    Debug.LogWarning("Resources: " + context.file + ": no object at '" + refPath + "'");
                    return null;
                }

                if (t == typeof(GameObject) || t == typeof(Object)) return go;

                var component = go.GetComponent(t);
                if (component == null)
                {
                    Debug.LogWarning("Resources: " + context.file + ": no " + t.Name + " at '" + refPath + "'");
                    return null;
                }

                return component;
            }

            if (assetPath != null)
            {
                var asset = Resources.Load(assetPath, t);
                if (asset == null)
                {
                    Debug.LogWarning("Resources: " + context.file + ": no " + t.Name + " at asset path '" + assetPath + "'");
                    return null;
                }

                return asset;
            }

            throw new FormatException(context.file + ": bad reference " + e.GetRawText());
        }

        /// <summary>A class by full name, or by short name (global namespace first), deriving from baseType.</summary>
        private static Type ResolveType(string name, Type baseType)
        {
            var key = baseType.Name + ":" + name;
            if (s_types.TryGetValue(key, out var cached)) return cached;

            var found = Search(name, baseType);
            if (found == null && !s_referencesLoaded)
            {
                s_referencesLoaded = true;
                var entry = Assembly.GetEntryAssembly();
                if (entry != null)
                {
                    foreach (var reference in entry.GetReferencedAssemblies())
                    {
                        try
                        {
                            Assembly.Load(reference);
                        }
                        catch (Exception)
                        {
                            // An assembly that cannot load holds no prefab types.
                        }
                    }
                }

                found = Search(name, baseType);
            }

            if (found != null) s_types[key] = found;

            return found;
        }

        private static Type Search(string name, Type baseType)
        {
            Type best = null;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }

                foreach (var type in types)
                {
                    if (type == null || type.IsAbstract || !baseType.IsAssignableFrom(type)) continue;

                    if (type.FullName == name) return type;

                    if (type.Name == name && (best == null || (best.Namespace != null && type.Namespace == null))) best = type;
                }
            }

            return best;
        }
    }
}
