// Stand-in for Unity's serialization as Instantiate uses it: copies the serialized fields of a
// component (public ones and [SerializeField] private ones of serializable types). A reference to an
// object inside the copied hierarchy points at its copy; events, delegates, interfaces, Hashtables
// and other non-serializable fields start fresh.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Serialized
    {
        private const BindingFlags Fields = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (Type t = to.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(Fields))
                {
                    if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute)) || !IsSerializable(field.FieldType)) continue;
                    if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null) continue;
                    object value = Copy(field.GetValue(from), field.FieldType, map);
                    // A null value leaves the target field as its constructor set it, unlike
                    // Unity's serializer, which gives a null field of a serializable plain class a
                    // new default instance.
                    if (value != null || !IsClass(field.FieldType)) field.SetValue(to, value);
                }
            }
        }

        private static bool IsClass(Type t) { return t.IsClass && t != typeof(string) && !typeof(Object).IsAssignableFrom(t); }

        private static bool IsSerializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && IsElement(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsElement(t.GetGenericArguments()[0]);
            if (t.IsGenericType || t.Namespace != null && t.Namespace.StartsWith("System") || typeof(Delegate).IsAssignableFrom(t)) return false;
            return t.IsValueType ? t.Namespace == "UnityEngine" || t.IsDefined(typeof(SerializableAttribute), false) : t.IsClass && t.IsDefined(typeof(SerializableAttribute), false);
        }

        private static bool IsElement(Type t)
        {
            return !t.IsArray && !(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) && IsSerializable(t);
        }

        private static object Copy(object value, Type type, Dictionary<object, object> map)
        {
            if (value == null) return null;
            if (value is Object) return map.TryGetValue(value, out object copy) ? copy : value;
            if (type.IsValueType || type == typeof(string)) return value;
            if (type.IsArray)
            {
                Array source = (Array)value;
                Array array = Array.CreateInstance(type.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++) array.SetValue(Copy(source.GetValue(i), type.GetElementType(), map), i);
                return array;
            }
            if (value is IList list)
            {
                IList result = (IList)Activator.CreateInstance(type);
                foreach (object item in list) result.Add(Copy(item, type.GetGenericArguments()[0], map));
                return result;
            }
            if (type.IsAbstract) return null;
            object instance = Activator.CreateInstance(type, true);
            CopyFields(value, instance, map);
            return instance;
        }
    }
}
