using System;
using System.Globalization;

/// <summary>
/// A moment as the server sends it: "yyyy-MM-dd HH:mm:ss".
/// </summary>
public class JKDateTime
{
	private DateTime _dateTime;


	public DateTime dateTime { get { return _dateTime; } }


	private JKDateTime(DateTime dateTime)
	{
		_dateTime = dateTime;
	}

	/// <summary>
	/// null when the text is not in the server's form.
	/// </summary>
	public static JKDateTime Parse(string text)
	{
		DateTime dateTime;
		if (!DateTime.TryParseExact(text, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
		{
			return null;
		}
		return new JKDateTime(dateTime);
	}
}
