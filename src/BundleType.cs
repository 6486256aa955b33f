/// <summary>
/// Three kinds of bundle, valued 0 to 2 in declaration order.
/// </summary>
public enum BundleType
{
	IBundle,
	eBundle,
	bBundle
}
