/// <summary>
/// Exposes a room id and key as read-only values, which PropertyProcess binds by name to their
/// private int fields.
/// </summary>
public class JKJointResponse : JKData
{
	private int		_roomId;
	private int		_roomKey;


	public int roomId { get { return _roomId; } }
	public int roomKey { get { return _roomKey; } }


	protected override void PropertyProcess(PropertyProcessor proc, JKData parent)
	{
		proc.Property("roomId",	ref _roomId, 0);
		proc.Property("roomKey", ref _roomKey, 0);
	}
}
