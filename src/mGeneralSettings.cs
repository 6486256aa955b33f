/// <summary>
/// Settings of the economy that apply everywhere.
/// </summary>
public class mGeneralSettings
{
	/// <summary>
	/// The karma fill a table power-up needs.
	/// </summary>
	public float minKarma;
}
