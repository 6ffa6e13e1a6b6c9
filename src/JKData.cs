/// <summary>
/// The base of the data that the server sends, read from a JSON object through PropertyProcess.
/// </summary>
public abstract class JKData : JKReadJsonDictionaryInterface
{
	protected abstract void PropertyProcess(PropertyProcessor proc, JKData parent);


	public bool ReadFromJsonDictionary(JKJsonDictionary jsonDictionary)
	{
		return ReadFromJsonDictionary(jsonDictionary, null);
	}

	internal bool ReadFromJsonDictionary(JKJsonDictionary jsonDictionary, JKData parent)
	{
		var proc = new PropertyProcessor(jsonDictionary);
		PropertyProcess(proc, parent);
		return proc.succeeded;
	}
}
