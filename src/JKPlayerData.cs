/// <summary>
/// One player of a joint session.
/// </summary>
public class JKPlayerData : JKData
{
	private int		_userId;


	public int userId { get { return _userId; } }


	protected override void PropertyProcess(PropertyProcessor proc, JKData parent)
	{
		proc.Property("userId",	ref _userId, 0);
	}
}
