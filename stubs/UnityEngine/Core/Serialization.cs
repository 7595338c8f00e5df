// Stand-in for Unity's serializer: which fields it keeps, the defaults it gives new components, Instantiate's field copy, and JSON.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine
{
	internal static class Serialization
	{
		/// <summary>
		/// Nesting stops at seven levels in this stub; Unity's serializer goes down to ten before
		/// it warns and stops.
		/// </summary>
		const int MaxDepth = 7;
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Assembly standIn = typeof(Object).Assembly;
		static readonly HashSet<string> builtInClasses = new HashSet<string> { "UnityEngine.AnimationCurve", "UnityEngine.GUIStyle", "UnityEngine.RectOffset", "UnityEngine.Gradient" };
		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		static readonly Dictionary<Type, bool> serializableCache = new Dictionary<Type, bool>();
		static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		static readonly JsonSerializerOptions numberOptions = new JsonSerializerOptions { NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowReadingFromString | System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals };
		internal static readonly JsonDocumentOptions documentOptions = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };

		static bool IsStandInObject(Type t) => t.Assembly == standIn && typeof(Object).IsAssignableFrom(t);

		static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

		static Type ElementType(Type t) => t.IsArray ? t.GetElementType() : IsList(t) ? t.GetGenericArguments()[0] : null;

		internal static bool IsSerializableType(Type t)
		{
			lock (serializableCache)
			{
				if (serializableCache.TryGetValue(t, out bool known))
					return known;
			}
			bool result;
			Type element = ElementType(t);
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
				result = true;
			else if (element != null)
				result = (!t.IsArray || t.GetArrayRank() == 1) && ElementType(element) == null && IsSerializableType(element);
			else if (t.IsPointer || t.IsInterface || t.IsAbstract || t.IsGenericTypeDefinition || typeof(Delegate).IsAssignableFrom(t))
				result = false;
			else if (t.Assembly == standIn)
				result = t.IsValueType || builtInClasses.Contains(t.FullName);
			else if (t.Assembly == typeof(object).Assembly || (t.Namespace ?? "").StartsWith("System"))
				result = false;
			else
				result = t.IsDefined(typeof(SerializableAttribute), false);
			lock (serializableCache)
				serializableCache[t] = result;
			return result;
		}

		internal static FieldInfo[] Fields(Type type)
		{
			lock (fieldCache)
			{
				if (fieldCache.TryGetValue(type, out FieldInfo[] cached))
					return cached;
			}
			var fields = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType) && !IsStandInObject(t); t = t.BaseType)
			{
				var level = new List<FieldInfo>();
				foreach (FieldInfo f in t.GetFields(Declared))
				{
					// [SerializeReference] gets no special handling: a field of interface or
					// abstract type is left out here, where Unity keeps it and serializes it by
					// reference.
					if (t.Assembly == standIn || (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && IsSerializableType(f.FieldType)))
						level.Add(f);
				}
				fields.InsertRange(0, level);
			}
			FieldInfo[] result = fields.ToArray();
			lock (fieldCache)
				fieldCache[type] = result;
			return result;
		}

		internal static FieldInfo Field(Type type, string name) => Array.Find(Fields(type), f => f.Name == name);

		internal static object Create(Type type)
		{
			try
			{
				return Activator.CreateInstance(type, true);
			}
			catch (Exception e) when (e is MissingMethodException || e is TargetInvocationException)
			{
				if (e is TargetInvocationException)
					Debug.LogException(e.InnerException);
				object instance = RuntimeHelpers.GetUninitializedObject(type);
				if (instance is Object o)
					o.instanceId = ++StandIn.Engine.nextId;
				return instance;
			}
		}

		static bool NeedsInstance(Type t) => !t.IsValueType && t != typeof(string) && !typeof(Object).IsAssignableFrom(t) && IsSerializableType(t);

		static object DefaultFor(Type t, int depth)
		{
			if (t == typeof(string))
				return "";
			if (t.IsArray)
				return Array.CreateInstance(t.GetElementType(), 0);
			if (IsList(t))
				return Activator.CreateInstance(t);
			if (depth >= MaxDepth || !NeedsInstance(t))
				return null;
			object instance = Create(t);
			FillObject(instance, depth + 1);
			return instance;
		}

		internal static void FillDefaults(object obj) => FillObject(obj, 0);

		static void FillObject(object obj, int depth)
		{
			if (depth >= MaxDepth || obj.GetType().Assembly == standIn && !(obj is Object))
				return;
			foreach (FieldInfo f in Fields(obj.GetType()))
			{
				Type t = f.FieldType;
				if (typeof(Object).IsAssignableFrom(t) || t.IsPrimitive || t.IsEnum)
					continue;
				object value = f.GetValue(obj);
				if (value == null)
				{
					value = DefaultFor(t, depth);
					if (value != null)
						f.SetValue(obj, value);
				}
				else if (value is IList list && ElementType(t) is Type element && NeedsInstance(element))
				{
					for (int i = 0; i < list.Count; i++)
					{
						if (list[i] == null)
							list[i] = DefaultFor(element, depth + 1);
						else
							FillObject(list[i], depth + 1);
					}
				}
				else if (t.Assembly != standIn && (t.IsValueType || NeedsInstance(t)))
				{
					FillObject(value, depth + 1);
					if (t.IsValueType)
						f.SetValue(obj, value);
				}
			}
		}

		static object CloneBuiltIn(object value)
		{
			Type t = value.GetType();
			ConstructorInfo copy = t.GetConstructor(new[] { t });
			return copy != null ? copy.Invoke(new[] { value }) : memberwiseClone.Invoke(value, null);
		}

		static object Remap(object value, Dictionary<Object, Object> map) => value is Object o && map != null && map.TryGetValue(o, out Object copy) ? copy : value;

		internal static object CopyShallow(object value, Dictionary<Object, Object> map)
		{
			if (value is Array array)
			{
				var copy = (Array)array.Clone();
				for (int i = 0; map != null && i < copy.Length; i++)
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (value is ICollection && value.GetType().IsGenericType)
			{
				ConstructorInfo constructor = Array.Find(value.GetType().GetConstructors(), c => c.GetParameters().Length == 1 && !c.GetParameters()[0].ParameterType.IsValueType && c.GetParameters()[0].ParameterType.IsInstanceOfType(value));
				if (constructor != null)
				{
					object copy = constructor.Invoke(new[] { value });
					if (copy is IList list && map != null)
					{
						for (int i = 0; i < list.Count; i++)
							list[i] = Remap(list[i], map);
					}
					return copy;
				}
			}
			return Remap(value, map);
		}

		internal static object DeepCopy(object value, Type declared, Dictionary<Object, Object> map, int depth)
		{
			if (value == null)
				return typeof(Object).IsAssignableFrom(declared) ? null : DefaultFor(declared, depth);
			if (value is Object)
				return Remap(value, map);
			Type t = value.GetType();
			if (t.IsPrimitive || t.IsEnum || value is string || t.IsValueType && t.Assembly == standIn)
				return value;
			if (t.Assembly == standIn)
				return CloneBuiltIn(value);
			if (depth >= MaxDepth)
				return t.IsValueType ? value : null;
			if (value is Array array)
			{
				Type element = t.GetElementType();
				Array copy = Array.CreateInstance(element, array.Length);
				for (int i = 0; i < array.Length; i++)
					copy.SetValue(DeepCopy(array.GetValue(i), element, map, depth + 1), i);
				return copy;
			}
			if (IsList(t))
			{
				var copy = (IList)Activator.CreateInstance(t);
				Type element = t.GetGenericArguments()[0];
				foreach (object item in (IList)value)
					copy.Add(DeepCopy(item, element, map, depth + 1));
				return copy;
			}
			if (!IsSerializableType(t))
				return value;
			// The copy keeps the value's runtime class when that class is serializable; Unity
			// without [SerializeReference] has no polymorphism and rebuilds the value as the
			// field's declared type, dropping subclass fields.
			object result = Create(t);
			foreach (FieldInfo f in Fields(t))
				f.SetValue(result, DeepCopy(f.GetValue(value), f.FieldType, map, depth + 1));
			return result;
		}

		internal static void CopyComponent(Component source, Component target, Dictionary<Object, Object> map)
		{
			if (source is Behaviour b)
				((Behaviour)target).enabledValue = b.enabledValue;
			Type type = source.GetType();
			if (type.Assembly != standIn)
			{
				foreach (FieldInfo f in Fields(type))
					f.SetValue(target, DeepCopy(f.GetValue(source), f.FieldType, map, 0));
				return;
			}
			for (Type t = type; t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(Declared))
					f.SetValue(target, CopyShallow(f.GetValue(source), map));
			}
		}

		internal static object FromElement(JsonElement e, Type t, object existing, bool assets)
		{
			if (typeof(Object).IsAssignableFrom(t))
				return assets && e.ValueKind == JsonValueKind.String ? Resources.Load(e.GetString(), t) : assets && e.ValueKind == JsonValueKind.Null ? null
					: assets && e.ValueKind == JsonValueKind.Object ? Resources.PrefabReference(e, t) ?? existing : existing;
			if (e.ValueKind == JsonValueKind.Null)
				return t.IsValueType ? existing ?? Activator.CreateInstance(t) : null;
			if (t == typeof(string))
				return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
			if (t.IsEnum)
				return e.ValueKind == JsonValueKind.String ? Enum.Parse(t, e.GetString(), true) : Enum.ToObject(t, e.GetInt64());
			if (t.IsPrimitive || t == typeof(decimal))
			{
				try
				{
					return e.Deserialize(t, numberOptions);
				}
				catch (JsonException) when (e.ValueKind == JsonValueKind.Number)
				{
					return Convert.ChangeType(e.GetDouble(), t, CultureInfo.InvariantCulture);
				}
			}
			Type element = ElementType(t);
			if (element != null)
			{
				if (e.ValueKind != JsonValueKind.Array)
					return existing;
				var items = new List<object>();
				foreach (JsonElement item in e.EnumerateArray())
					items.Add(FromElement(item, element, null, assets));
				IList result = t.IsArray ? Array.CreateInstance(element, items.Count) : (IList)Activator.CreateInstance(t);
				for (int i = 0; i < items.Count; i++)
				{
					if (t.IsArray)
						result[i] = items[i];
					else
						result.Add(items[i]);
				}
				return result;
			}
			if (e.ValueKind != JsonValueKind.Object)
				return existing;
			object target = existing ?? Create(t);
			Populate(target, e, assets);
			return target;
		}

		internal static void Populate(object target, JsonElement e, bool assets)
		{
			foreach (JsonProperty p in e.EnumerateObject())
			{
				FieldInfo f = Field(target.GetType(), p.Name);
				if (f != null)
					f.SetValue(target, FromElement(p.Value, f.FieldType, f.GetValue(target), assets));
			}
		}

		internal static void Write(Utf8JsonWriter w, object value, Type declared, int depth)
		{
			if (value == null && declared != null && !typeof(Object).IsAssignableFrom(declared) && depth < MaxDepth)
				value = DefaultFor(declared, depth);
			if (value is Object || value == null && declared != null && typeof(Object).IsAssignableFrom(declared))
			{
				w.WriteStartObject();
				w.WriteNumber("instanceID", value is Object o && o ? o.instanceId : 0);
				w.WriteEndObject();
				return;
			}
			switch (value)
			{
				case null:
					w.WriteNullValue();
					return;
				case string s:
					w.WriteStringValue(s);
					return;
				case bool b:
					w.WriteBooleanValue(b);
					return;
				case Enum en:
					w.WriteNumberValue(Convert.ToInt64(en, CultureInfo.InvariantCulture));
					return;
				case float f:
					if (float.IsFinite(f))
						w.WriteNumberValue(f);
					else
						w.WriteStringValue(f.ToString(CultureInfo.InvariantCulture));
					return;
				case double d:
					if (double.IsFinite(d))
						w.WriteNumberValue(d);
					else
						w.WriteStringValue(d.ToString(CultureInfo.InvariantCulture));
					return;
				case char c:
					w.WriteNumberValue(c);
					return;
				case ulong ul:
					w.WriteNumberValue(ul);
					return;
				case IConvertible number when value.GetType().IsPrimitive || value is decimal:
					w.WriteNumberValue(number.ToDecimal(CultureInfo.InvariantCulture));
					return;
				case IList list when ElementType(value.GetType()) != null:
					w.WriteStartArray();
					foreach (object item in list)
						Write(w, item, ElementType(value.GetType()), depth + 1);
					w.WriteEndArray();
					return;
			}
			if (depth > MaxDepth)
			{
				w.WriteNullValue();
				return;
			}
			w.WriteStartObject();
			foreach (FieldInfo f in Fields(value.GetType()))
			{
				w.WritePropertyName(f.Name);
				Write(w, f.GetValue(value), f.FieldType, depth + 1);
			}
			w.WriteEndObject();
		}
	}
}
