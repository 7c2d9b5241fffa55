using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Named values of the PropertyStore, held as invariant-culture strings.
/// </summary>
public class PropertyList
{
	Dictionary<string, string> properties = new Dictionary<string, string>();

	/// <summary>
	/// A null value counts as absent.
	/// </summary>
	public bool PropertyValid(string key)
	{
		return AsString(key) != null;
	}

	/// <summary>
	/// A null value is kept as null, so the key reads back as absent.
	/// </summary>
	public void AddProperty<T>(string key, T value)
	{
		properties[key] = value == null ? null : System.Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Null for a key that was never added.
	/// </summary>
	public string AsString(string key)
	{
		string value;
		return properties.TryGetValue(key, out value) ? value : null;
	}

	public float AsFloat(string key)
	{
		return float.Parse(AsString(key), CultureInfo.InvariantCulture);
	}

	public int AsInt(string key)
	{
		return int.Parse(AsString(key), CultureInfo.InvariantCulture);
	}

	public string ToJson()
	{
		return System.Text.Json.JsonSerializer.Serialize(properties);
	}

	public static PropertyList FromJson(string json)
	{
		var list = new PropertyList();
		list.properties = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(json);
		return list;
	}
}
