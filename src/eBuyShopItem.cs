/*
 * Maps a shop button's item type and amount to the matching cShop purchase call, passing the sale
 * flag for most packs. An amount with no branch for its type does nothing.
 */
using UnityEngine;

using DebugUtility;

public class eBuyShopItem : MonoBehaviour
{
	public enum ItemTypes
	{
		coins,
		bucks,
		potions,
		GoldBars,
		tokens,
		
	}
	
	public int amount;
	public ItemTypes itemType;
	
	/// <summary>
	/// It is hidden from the Inspector, so it stays false unless other code sets it.
	/// </summary>
	[HideInInspector]
	public bool isSale;
	
	private void OnClick()
	{
		if( itemType == ItemTypes.coins )
		{
			if(amount == 1500)
				cShop.Buy1500Coins(isSale);
			else if ( amount == 650 )
				cShop.Buy650Coins(isSale);
			else if ( amount == 300 )
				cShop.Buy300Coins(isSale);
			else if ( amount == 50 )
				cShop.Buy50Coins();
			else if ( amount == 4000 )
				cShop.Buy4000Coins(isSale);
		}
		else if( itemType == ItemTypes.bucks )
		{
			if( amount == 10 )
				cShop.Buy10Bucks();
			else if( amount == 30 )
				cShop.Buy30Bucks(isSale);
			else if ( amount == 75 )
				cShop.Buy75Bucks(isSale);
			else if ( amount == 200)
				cShop.Buy200Bucks(isSale);
		}
		else if( itemType == ItemTypes.tokens )
		{
			if( amount == 15 )
				cShop.Buy15Tokens(isSale);
			else if ( amount == 35 )
				cShop.Buy35Tokens(isSale);
			else if ( amount == 100 )
				cShop.Buy100Tokens(isSale);
		}
		else if( itemType == ItemTypes.potions )
		{
			if(amount == 15 )
				cShop.Buy15Potions(isSale);
			else if ( amount == 4 )
				cShop.Buy4Potions();
			else if ( amount == 1 )
				cShop.Buy1Potions();
		}
		else if(itemType == ItemTypes.GoldBars)
		{
			if( amount == 200)
				cShop.Buy200GoldeBars(isSale);
			else if ( amount == 500)
				cShop.Buy500GoldeBars(isSale);
			else if ( amount == 1200)
				cShop.Buy1200GoldeBars(isSale);
		}
		else
		{
			// All five enum values have branches, so this runs only for a value outside the enum.
			DebugUtility.Debug.LogError("InvalidItemType: need to set the type on button from Inspector");
		}
	}
}
