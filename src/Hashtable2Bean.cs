using System;
using System.Collections;
using System.Globalization;
using System.Reflection;

/// <summary>
/// A bean to JSON text, and a decoded JSON table back onto a bean: each key goes to the public
/// property or field of the same name, nested tables and arrays (of beans too) included.
/// </summary>
public class Hashtable2Bean
{
	public static string toJsonString(object bean)
	{
		return MiniJSON2.jsonEncode(bean);
	}

	public static object toBean(Hashtable table, Type type)
	{
		object bean = Activator.CreateInstance(type, true);
		foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
		{
			if (property.CanWrite && table.ContainsKey(property.Name))
				property.SetValue(bean, toValue(table[property.Name], property.PropertyType), null);
		}
		foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (table.ContainsKey(field.Name))
				field.SetValue(bean, toValue(table[field.Name], field.FieldType));
		}
		return bean;
	}

	static object toValue(object value, Type type)
	{
		if (value == null)
			return type.IsValueType ? Activator.CreateInstance(type) : null;
		if (type.IsArray)
		{
			ArrayList list = (ArrayList)value;
			Array array = Array.CreateInstance(type.GetElementType(), list.Count);
			for (int i = 0; i < list.Count; i++)
				array.SetValue(toValue(list[i], type.GetElementType()), i);
			return array;
		}
		if (value is Hashtable && type != typeof(Hashtable) && type != typeof(object))
			return toBean((Hashtable)value, type);
		if (type.IsInstanceOfType(value))
			return value;
		return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}
}
