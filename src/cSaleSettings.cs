public static class cSaleSettings
{
	public static int isWeekendSale = 0;
}
