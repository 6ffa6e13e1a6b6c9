/// <summary>
/// A class whose only member is an enum Type with no values.
/// </summary>
public class JKAvatarCostume {
	public enum Type {
	}
}
