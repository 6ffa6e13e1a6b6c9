/// <summary>
/// Carries a start time and a player data list, both bound by name in PropertyProcess; the list
/// receives this object as its parent.
/// </summary>
public class JKJointData : JKData
{
	private JKDateTime _startTime;
	private JKDataList<JKPlayerData> _playerDataList;


	public JKDateTime startTime { get { return _startTime; } }
	public JKDataEnumerable<JKPlayerData> playerDataList { get { return _playerDataList; } }


	protected override void PropertyProcess(PropertyProcessor proc, JKData parent)
	{
		proc.Property("startTime",		ref _startTime, null);
		proc.DataProperty("playerDataList",	ref _playerDataList, this);
	}
}
