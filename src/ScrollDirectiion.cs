/// <summary>
/// The two scroll directions: Left is 0 and Right is 1.
/// </summary>
public enum ScrollDirectiion
{
	Left,
	Right
}
