/*
 * Reads typed values from one JSON object and keeps a single success flag across all reads. Each
 * call writes the default first, so an absent key is no failure; DataProperty reads nested objects
 * through JKData and folds their results into the same flag.
 */
using System.Text.Json;

/// <summary>
/// Reads named values out of one JSON object. A missing name leaves the default; a value of the
/// wrong form leaves the default too and makes the read fail.
/// </summary>
public class PropertyProcessor
{
	private JKJsonDictionary	_jsonDictionary;
	private bool				_succeeded = true;


	public bool succeeded { get { return _succeeded; } }


	public PropertyProcessor(JKJsonDictionary jsonDictionary)
	{
		_jsonDictionary = jsonDictionary;
	}

	public void Property(string name, ref int value, int defaultValue)
	{
		JsonElement element;
		value = defaultValue;
		// A number such as 3000000000 or 1.5 fails TryGetInt32, which writes 0 into value, so the
		// default is restored.
		if (Find(name, JsonValueKind.Number, out element) && !element.TryGetInt32(out value))
		{
			value = defaultValue;
			_succeeded = false;
		}
	}

	public void Property(string name, ref JKDateTime value, JKDateTime defaultValue)
	{
		JsonElement element;
		value = defaultValue;
		if (Find(name, JsonValueKind.String, out element))
		{
			value = JKDateTime.Parse(element.GetString());
			if (value == null)
			{
				value = defaultValue;
				_succeeded = false;
			}
		}
	}

	public void DataProperty<T>(string name, ref JKDataList<T> value, JKData parent) where T : JKData, new()
	{
		JsonElement element;
		value = new JKDataList<T>();
		if (!Find(name, JsonValueKind.Array, out element))
		{
			return;
		}
		foreach (var item in new JKJsonList(element))
		{
			var data = new T();
			// An element is added even when its read fails, so the list length equals the array
			// length; a non-object element is never read.
			_succeeded &= item.ValueKind == JsonValueKind.Object
				&& data.ReadFromJsonDictionary(new JKJsonDictionary(item), parent);
			value.Add(data);
		}
	}

	private bool Find(string name, JsonValueKind kind, out JsonElement element)
	{
		if (!_jsonDictionary.TryGetValue(name, out element))
		{
			return false;
		}
		// A key that is present with the wrong kind, such as null, counts as a failure; an absent
		// key does not.
		_succeeded &= element.ValueKind == kind;
		return element.ValueKind == kind;
	}
}
