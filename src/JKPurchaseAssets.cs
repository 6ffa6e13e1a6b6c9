/*
 * Defines the Soomla store catalogue: one gem currency, six gem packs bought through the market,
 * and one category. Each pack ties its own market product ID to a number of gems added to the
 * currency, which it names by the currency's item ID. The static objects are built once, when the
 * class is first used. Each IStoreAssets method returns a new array that refers to those same
 * shared objects. GetGoods returns no virtual goods.
 */
using UnityEngine;
using Soomla.Store;


/// <summary>
/// Implements IStoreAssets, the interface Soomla reads to learn which currencies, goods, packs and
/// categories the store has.
/// </summary>
public class JKPurchaseAssets : IStoreAssets
{
	/// <summary>
	/// Item ID of the gem currency; every pack names this field as the currency it adds to, so
	/// changing it here changes all of them.
	/// </summary>
	public static readonly string	CURRENCY_GEM_ITEM_ID			= "currentcy_gem";
	/// <summary>
	/// Market product IDs, one per pack; each pack receives its ID twice, as its own item ID and in
	/// its market purchase. The digits in a field name match the gem count of its pack, for example
	/// GEM_0078 goes to the 78-gem pack.
	/// </summary>
	public static readonly string	GEM_0024_PACK_PRODUCT_ID		= "com.torvatra.friendra.product_00010";
	public static readonly string	GEM_0078_PACK_PRODUCT_ID		= "com.torvatra.friendra.product_00020";
	public static readonly string	GEM_0132_PACK_PRODUCT_ID		= "com.torvatra.friendra.product_00030";
	public static readonly string	GEM_0248_PACK_PRODUCT_ID		= "com.torvatra.friendra.product_00040";
	public static readonly string	GEM_0500_PACK_PRODUCT_ID		= "com.torvatra.friendra.product_00050";
	public static readonly string	GEM_0800_PACK_PRODUCT_ID		= "com.torvatra.friendra.product_00060";


	// =========================================================

	public static VirtualCurrency CURRENCY_GEM = new VirtualCurrency(
		"Gem",
		string.Empty,
		JKPurchaseAssets.CURRENCY_GEM_ITEM_ID
	);


	// =========================================================

	public static VirtualCurrencyPack Gem0024Pack = new VirtualCurrencyPack(
		"Gem24",
		string.Empty,
		JKPurchaseAssets.GEM_0024_PACK_PRODUCT_ID,
		24,
		JKPurchaseAssets.CURRENCY_GEM_ITEM_ID,
		new PurchaseWithMarket(JKPurchaseAssets.GEM_0024_PACK_PRODUCT_ID, 0.99)
	);

	// =========================================================

	public static VirtualCurrencyPack Gem0078Pack = new VirtualCurrencyPack(
		"Gem78",
		string.Empty,
		JKPurchaseAssets.GEM_0078_PACK_PRODUCT_ID,
		78,
		JKPurchaseAssets.CURRENCY_GEM_ITEM_ID,
		new PurchaseWithMarket(JKPurchaseAssets.GEM_0078_PACK_PRODUCT_ID, 0.99)
	);

	// =========================================================

	public static VirtualCurrencyPack Gem0132Pack = new VirtualCurrencyPack(
		"Gem132",
		string.Empty,
		JKPurchaseAssets.GEM_0132_PACK_PRODUCT_ID,
		132,
		JKPurchaseAssets.CURRENCY_GEM_ITEM_ID,
		new PurchaseWithMarket(JKPurchaseAssets.GEM_0132_PACK_PRODUCT_ID, 0.99)
	);

	// =========================================================

	public static VirtualCurrencyPack Gem0248Pack = new VirtualCurrencyPack(
		"Gem248",
		string.Empty,
		JKPurchaseAssets.GEM_0248_PACK_PRODUCT_ID,
		248,
		JKPurchaseAssets.CURRENCY_GEM_ITEM_ID,
		new PurchaseWithMarket(JKPurchaseAssets.GEM_0248_PACK_PRODUCT_ID, 0.99)
	);

	// =========================================================

	public static VirtualCurrencyPack Gem0500Pack = new VirtualCurrencyPack(
		"Gem500", 
		string.Empty,
		JKPurchaseAssets.GEM_0500_PACK_PRODUCT_ID,
		500,
		JKPurchaseAssets.CURRENCY_GEM_ITEM_ID,
		new PurchaseWithMarket(JKPurchaseAssets.GEM_0500_PACK_PRODUCT_ID, 0.99)
	);

	// =========================================================

	public static VirtualCurrencyPack Gem0800Pack = new VirtualCurrencyPack(
		"Gem800",
		string.Empty,
		JKPurchaseAssets.GEM_0800_PACK_PRODUCT_ID,
		800,
		JKPurchaseAssets.CURRENCY_GEM_ITEM_ID,
		new PurchaseWithMarket(JKPurchaseAssets.GEM_0800_PACK_PRODUCT_ID, 0.99)
	);


	// =========================================================

	public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
		"General",
		new System.Collections.Generic.List<string>()
	);


	// =========================================================
	#region Implementation of IStoreAssets

	public int GetVersion()
	{
		// Returns the same constant version number on every call.
		return 0;
	}

	// =========================================================

	public VirtualCurrency[] GetCurrencies() {
		// Builds a new array on each call, holding the single shared gem currency object.
		return new VirtualCurrency[] {
			JKPurchaseAssets.CURRENCY_GEM
		};
	}

	// =========================================================

	public VirtualGood[] GetGoods() {
		// Returns an empty array, because the catalogue declares no virtual goods.
		return new VirtualGood[] {
		};
	}

	// =========================================================

	public VirtualCurrencyPack[] GetCurrencyPacks()
	{
		// Lists the packs in ascending gem order, from 24 to 800; a new pack field must also be
		// added here before this method returns it.
		return new VirtualCurrencyPack[] {
			JKPurchaseAssets.Gem0024Pack,
			JKPurchaseAssets.Gem0078Pack,
			JKPurchaseAssets.Gem0132Pack,
			JKPurchaseAssets.Gem0248Pack,
			JKPurchaseAssets.Gem0500Pack,
			JKPurchaseAssets.Gem0800Pack
		};
	}

	// =========================================================

	public VirtualCategory[] GetCategories()
	{
		// Holds the one category, whose item ID list is empty, so it groups no items.
		return new VirtualCategory[] {
			JKPurchaseAssets.GENERAL_CATEGORY,
		};
	}
	#endregion
}
