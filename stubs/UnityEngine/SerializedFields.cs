// How the stand-in leaves serialized fields, as Unity's loader does: strings, arrays, lists,
// UnityEvents and [Serializable] structs and classes are never null; Object references stay null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    internal static class SerializedFields
    {
        internal static void Fill(object target)
        {
            foreach (FieldInfo field in Fields(target.GetType()).Where(IsSerialized))
            {
                field.SetValue(target, Default(field.GetValue(target), field.FieldType));
            }
        }

        internal static FieldInfo FindField(Type type, string name)
        {
            return Fields(type).FirstOrDefault(f => f.Name == name) ?? throw new MissingFieldException(type.Name, name);
        }

        // Turns a host's value into the field's type: numbers, enums, arrays, lists, and anonymous
        // objects for [Serializable] structs and classes.
        internal static object Convert(object value, Type type)
        {
            if (null == value || type.IsInstanceOfType(value))
            {
                return Default(value, type);
            }
            if (type.IsEnum)
            {
                return value is string text ? Enum.Parse(type, text) : Enum.ToObject(type, value);
            }
            if (type.IsPrimitive)
            {
                return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            if (type.IsArray || IsList(type))
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                object[] items = ((IEnumerable)value).Cast<object>().Select(item => Convert(item, element)).ToArray();
                IList result = type.IsArray ? Array.CreateInstance(element, items.Length) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < items.Length; i++)
                {
                    if (type.IsArray)
                    {
                        result[i] = items[i];
                    }
                    else
                    {
                        result.Add(items[i]);
                    }
                }
                return result;
            }
            object filled = Default(Activator.CreateInstance(type, true), type);
            foreach (PropertyInfo property in value.GetType().GetProperties())
            {
                FieldInfo field = FindField(type, property.Name);
                field.SetValue(filled, Convert(property.GetValue(value), field.FieldType));
            }
            return filled;
        }

        private static object Default(object value, Type type)
        {
            if (typeof(string) == type)
            {
                return value ?? "";
            }
            // Unity skips a public field marked [NonSerialized]; IsSerialized does not check for
            // it, so such a field is still filled in this stub.
            if (typeof(Object).IsAssignableFrom(type) || type.IsPrimitive || type.IsEnum)
            {
                return value;
            }
            if (null == value)
            {
                if (type.IsArray)
                {
                    return Array.CreateInstance(type.GetElementType(), 0);
                }
                if (!IsList(type) && typeof(UnityEvent) != type && !IsSerializable(type))
                {
                    return null;
                }
                value = Activator.CreateInstance(type, true);
            }
            if (value is Array array)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    array.SetValue(Default(array.GetValue(i), type.GetElementType()), i);
                }
            }
            else if (IsSerializable(type) && !IsList(type))
            {
                Fill(value);
            }
            return value;
        }

        private static bool IsSerializable(Type type)
        {
            return type.IsDefined(typeof(SerializableAttribute), false);
        }

        private static bool IsList(Type type)
        {
            return type.IsGenericType && typeof(List<>) == type.GetGenericTypeDefinition();
        }

        private static bool IsSerialized(FieldInfo field)
        {
            return !field.IsStatic && !field.IsInitOnly && (field.IsPublic || field.IsDefined(typeof(SerializeField), false));
        }

        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (Type t = type; null != t && typeof(object) != t; t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    yield return field;
                }
            }
        }
    }
}
