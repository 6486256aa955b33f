/// <summary>
/// Where a rewarded video is offered: the free shop, or a "get more" dialog.
/// </summary>
public enum AdPlacement
{
	Shop,
	GetMore
}
