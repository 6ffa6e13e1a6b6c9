/*
 * Lets foreach walk a JSON array; EnumerateArray throws unless the element is an array.
 */
using System.Text.Json;

/// <summary>
/// A JSON array.
/// </summary>
public class JKJsonList
{
	private JsonElement _element;


	public JKJsonList(JsonElement element)
	{
		_element = element;
	}

	public JsonElement.ArrayEnumerator GetEnumerator()
	{
		return _element.EnumerateArray();
	}
}
