/*
 * Wraps a JSON element for lookup by property name; TryGetProperty throws
 * InvalidOperationException unless the element is an object.
 */
using System.Text.Json;

/// <summary>
/// A JSON object.
/// </summary>
public class JKJsonDictionary
{
	private JsonElement _element;


	public JKJsonDictionary(string json)
		: this(JsonSerializer.Deserialize<JsonElement>(json))
	{
	}

	public JKJsonDictionary(JsonElement element)
	{
		_element = element;
	}

	public bool TryGetValue(string key, out JsonElement value)
	{
		return _element.TryGetProperty(key, out value);
	}
}
