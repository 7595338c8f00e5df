// Stand-in for UnityEngine.Resources, TextAsset and AssetBundle: assets are files under Assets/Resources, prefabs are .prefab.json; no file is a bundle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public static class Resources
	{
		const string PrefabExtension = ".prefab.json";
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static Dictionary<string, Type> componentTypes;
		static int assemblyCount;

		public static Object Load(string path) => Load(path, typeof(Object));

		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (string.IsNullOrEmpty(path) || systemTypeInstance == null)
				return null;
			if (typeof(Component).IsAssignableFrom(systemTypeInstance))
				return (Load(path, typeof(GameObject)) as GameObject)?.GetComponent(systemTypeInstance);
			string[] files = FindFiles(path);
			string file = null;
			Type type = null;
			foreach (string candidate in files)
			{
				Type natural = NaturalType(candidate);
				if (natural != null && systemTypeInstance.IsAssignableFrom(natural))
				{
					file = candidate;
					type = natural;
					break;
				}
			}
			// When no file's kind fits the asked type, the first non-prefab file is still loaded
			// as that type, as a blank texture or empty object; Unity returns null for such a type
			// mismatch.
			if (file == null && systemTypeInstance != typeof(GameObject))
			{
				file = files.FirstOrDefault(f => !f.EndsWith(PrefabExtension, StringComparison.OrdinalIgnoreCase));
				type = systemTypeInstance == typeof(Object) ? typeof(TextAsset) : systemTypeInstance.IsAssignableFrom(typeof(Texture2D)) ? typeof(Texture2D) : systemTypeInstance;
				if (type.IsAbstract)
					file = null;
			}
			if (file == null)
				return null;
			string key = file + "|" + type.FullName;
			if (cache.TryGetValue(key, out Object loaded))
				return loaded;
			string assetName = AssetName(file);
			if (type == typeof(GameObject))
				return BuildPrefab(file, key, assetName);
			byte[] bytes = File.ReadAllBytes(file);
			Object asset;
			if (type == typeof(TextAsset))
				asset = new TextAsset(bytes);
			else if (type == typeof(Texture2D))
			{
				var texture = new Texture2D(2, 2);
				string extension = Path.GetExtension(file).ToLowerInvariant();
				// Only PNG and JPEG bytes are decoded; any other image file stays a blank 2x2
				// texture, while Unity imports formats such as TGA and PSD.
				if (extension == ".png" || extension == ".jpg" || extension == ".jpeg")
					ImageConversion.LoadImage(texture, bytes);
				asset = texture;
			}
			else
				asset = (Object)CreateEmpty(type);
			asset.nameValue = assetName;
			cache[key] = asset;
			return asset;
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (string key in cache.Where(p => ReferenceEquals(p.Value, assetToUnload)).Select(p => p.Key).ToList())
				cache.Remove(key);
		}

		internal static void Clear() => cache.Clear();

		internal static bool IsAsset(Object target) => target is GameObject go ? go.IsAsset : target is Component c ? c.gameObjectValue?.IsAsset == true : cache.ContainsValue(target);

		static string AssetName(string file)
		{
			string name = Path.GetFileName(file);
			return name.EndsWith(PrefabExtension, StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - PrefabExtension.Length) : Path.GetFileNameWithoutExtension(name);
		}

		static string[] FindFiles(string path)
		{
			string[] parts = path.Split('/', '\\');
			// Only the Resources folder directly under the data path is searched; Unity merges
			// every folder named Resources anywhere under Assets.
			string directory = Path.Combine(Application.dataPath, "Resources"), name = parts[parts.Length - 1];
			for (int i = 0; i < parts.Length - 1 && directory != null; i++)
			{
				string exact = Path.Combine(directory, parts[i]);
				directory = Directory.Exists(exact) ? exact : !Directory.Exists(directory) ? null
					: Directory.GetDirectories(directory).FirstOrDefault(d => string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase));
			}
			if (directory == null || !Directory.Exists(directory))
				return Array.Empty<string>();
			return Directory.GetFiles(directory)
				.Where(f => !f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase) && string.Equals(AssetName(f), name, StringComparison.OrdinalIgnoreCase))
				.OrderBy(f => f, StringComparer.Ordinal).ToArray();
		}

		static Type NaturalType(string file)
		{
			if (file.EndsWith(PrefabExtension, StringComparison.OrdinalIgnoreCase))
				return typeof(GameObject);
			string typeName;
			switch (Path.GetExtension(file).ToLowerInvariant())
			{
				case ".png": case ".jpg": case ".jpeg": case ".tga": case ".psd": case ".tif": case ".tiff": case ".bmp": case ".gif": case ".exr": case ".hdr":
					return typeof(Texture2D);
				case ".wav": case ".mp3": case ".ogg": case ".aif": case ".aiff": case ".flac":
					typeName = "UnityEngine.AudioClip";
					break;
				case ".mat":
					typeName = "UnityEngine.Material";
					break;
				case ".shader":
					typeName = "UnityEngine.Shader";
					break;
				case ".ttf": case ".otf":
					typeName = "UnityEngine.Font";
					break;
				case ".anim":
					typeName = "UnityEngine.AnimationClip";
					break;
				case ".mixer":
					typeName = "UnityEngine.Audio.AudioMixer";
					break;
				case ".mp4": case ".webm": case ".mov": case ".avi":
					typeName = "UnityEngine.Video.VideoClip";
					break;
				default:
					return typeof(TextAsset);
			}
			return typeof(Object).Assembly.GetType(typeName);
		}

		static object CreateEmpty(Type type)
		{
			if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
			{
				foreach (ConstructorInfo ctor in type.GetConstructors().OrderBy(c => c.GetParameters().Length))
				{
					try
					{
						return ctor.Invoke(ctor.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
					}
					catch (TargetInvocationException)
					{
					}
				}
			}
			return Serialization.Create(type);
		}

		static GameObject BuildPrefab(string file, string key, string assetName)
		{
			using JsonDocument document = JsonDocument.Parse(File.ReadAllText(file), Serialization.documentOptions);
			Engine.creatingAssets++;
			var fieldsToApply = new List<(Component, JsonElement)>();
			try
			{
				GameObject root = Build(document.RootElement, assetName, null, go => cache[key] = go, fieldsToApply);
				// Fields are applied once the whole tree exists, so a {"ref": "Child/Path"} value can name any object of the prefab.
				prefabRoot = root.transformValue;
				foreach ((Component c, JsonElement fields) in fieldsToApply)
					ApplyFields(c, fields);
				return root;
			}
			finally
			{
				prefabRoot = null;
				Engine.creatingAssets--;
			}
		}

		static Transform prefabRoot;

		// An object of the prefab being built: the root for "", else the child at the path; a component type gets that object's component.
		internal static Object PrefabReference(JsonElement e, Type type)
		{
			if (prefabRoot is null || e.ValueKind != JsonValueKind.Object || !e.TryGetProperty("ref", out JsonElement path) || path.ValueKind != JsonValueKind.String)
				return null;
			Transform target = path.GetString() == "" ? prefabRoot : prefabRoot.Find(path.GetString());
			if (target is null)
				return null;
			if (type == typeof(GameObject) || type == typeof(Object))
				return target.gameObjectValue;
			return typeof(Component).IsAssignableFrom(type) ? target.gameObjectValue.GetComponent(type) : null;
		}

		static GameObject Build(JsonElement e, string defaultName, Transform parent, Action<GameObject> created, List<(Component, JsonElement)> fieldsToApply)
		{
			var go = new GameObject(e.TryGetProperty("name", out JsonElement name) && name.ValueKind == JsonValueKind.String ? name.GetString() : defaultName);
			if (!(parent is null))
				go.transformValue.Link(parent);
			created?.Invoke(go);
			if (e.TryGetProperty("tag", out JsonElement tag) && tag.ValueKind == JsonValueKind.String)
				go.tag = tag.GetString();
			if (e.TryGetProperty("layer", out JsonElement layer) && layer.ValueKind == JsonValueKind.Number)
				go.layer = layer.GetInt32();
			if (e.TryGetProperty("active", out JsonElement active) && active.ValueKind == JsonValueKind.False)
				go.activeSelfValue = false;
			if (e.TryGetProperty("position", out JsonElement position))
				go.transformValue.localPosition = ReadVector(position);
			if (e.TryGetProperty("rotation", out JsonElement rotation))
				go.transformValue.localRotation = Quaternion.Euler(ReadVector(rotation));
			if (e.TryGetProperty("scale", out JsonElement scale))
				go.transformValue.localScale = ReadVector(scale);
			if (e.TryGetProperty("components", out JsonElement components) && components.ValueKind == JsonValueKind.Array)
			{
				foreach (JsonElement entry in components.EnumerateArray())
				{
					string typeName = entry.TryGetProperty("type", out JsonElement t) ? t.GetString() : null;
					Type type = typeName == null ? null : FindComponentType(typeName);
					if (type == null)
					{
						Debug.LogWarning("Prefab " + go.nameValue + ": unknown component type '" + typeName + "'");
						continue;
					}
					Component c = type == typeof(Transform) ? go.transformValue : go.GetComponent(type) ?? go.AddComponent(type);
					if (c is Behaviour behaviour && entry.TryGetProperty("enabled", out JsonElement enabled))
						behaviour.enabledValue = enabled.ValueKind != JsonValueKind.False;
					if (entry.TryGetProperty("fields", out JsonElement fields) && fields.ValueKind == JsonValueKind.Object)
						fieldsToApply.Add((c, fields));
				}
			}
			if (e.TryGetProperty("children", out JsonElement children) && children.ValueKind == JsonValueKind.Array)
			{
				foreach (JsonElement child in children.EnumerateArray())
					Build(child, "GameObject", go.transformValue, null, fieldsToApply);
			}
			return go;
		}

		static Vector3 ReadVector(JsonElement e)
		{
			if (e.ValueKind == JsonValueKind.Array)
			{
				float[] v = e.EnumerateArray().Select(x => x.GetSingle()).Concat(new float[3]).ToArray();
				return new Vector3(v[0], v[1], v[2]);
			}
			return (Vector3)Serialization.FromElement(e, typeof(Vector3), null, false);
		}

		static void ApplyFields(Component c, JsonElement fields)
		{
			const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			foreach (JsonProperty p in fields.EnumerateObject())
			{
				FieldInfo field = null;
				PropertyInfo property = null;
				for (Type t = c.GetType(); t != null && field == null && property == null; t = t.BaseType)
				{
					field = t.GetField(p.Name, Flags);
					if (field == null)
						property = t.GetProperties(Flags).FirstOrDefault(x => x.Name == p.Name && x.CanWrite && x.GetIndexParameters().Length == 0);
				}
				if (field != null)
					field.SetValue(c, Serialization.FromElement(p.Value, field.FieldType, field.GetValue(c), true));
				else if (property != null)
					property.SetValue(c, Serialization.FromElement(p.Value, property.PropertyType, property.CanRead ? property.GetValue(c) : null, true));
				else
					Debug.LogWarning("Prefab: " + c.GetType().Name + " has no field '" + p.Name + "'");
			}
		}

		static Type FindComponentType(string name)
		{
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
			if (componentTypes == null || assemblies.Length != assemblyCount)
			{
				componentTypes = new Dictionary<string, Type>();
				assemblyCount = assemblies.Length;
				foreach (Assembly assembly in assemblies.OrderBy(a => a == typeof(Object).Assembly ? 1 : 0))
				{
					Type[] types;
					try
					{
						types = assembly.GetTypes();
					}
					catch (ReflectionTypeLoadException e)
					{
						types = e.Types.Where(t => t != null).ToArray();
					}
					foreach (Type t in types)
					{
						if (t.IsAbstract || !typeof(Component).IsAssignableFrom(t))
							continue;
						componentTypes.TryAdd(t.FullName, t);
						componentTypes.TryAdd(t.FullName.Replace('+', '.'), t);
						componentTypes.TryAdd(t.Name, t);
					}
				}
			}
			return componentTypes.TryGetValue(name, out Type type) ? type : null;
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] data;

		/// <summary>
		/// Unity also has a public constructor that takes a string; in this stub a TextAsset only
		/// comes from loaded file bytes.
		/// </summary>
		internal TextAsset(byte[] data)
		{
			this.data = data ?? Array.Empty<byte>();
		}

		public byte[] bytes => data;

		public string text
		{
			get
			{
				using var reader = new StreamReader(new MemoryStream(data), Encoding.UTF8, true);
				return reader.ReadToEnd();
			}
		}

		public override string ToString() => text;
	}

	public class AssetBundle : Object
	{
		AssetBundle()
		{
		}

		// No real bundle exists here, so a file at the path is not one the stand-in can read.
		public static AssetBundle LoadFromFile(string path)
		{
			Debug.LogError((File.Exists(path) ? "Unable to read header from archive file: " : "Unable to open archive file: ") + path);
			return null;
		}

		public T LoadAsset<T>(string name) where T : Object => null;

		public void Unload(bool unloadAllLoadedObjects) => destroyed = true;
	}
}
