// Stand-in for Soomla Store: the catalogue types as JKPurchaseAssets builds them, read-only.
// Nothing in src/ buys anything, so there is no purchase flow.
using System.Collections.Generic;

namespace Soomla.Store
{
    // What the store reads at start-up.
    public interface IStoreAssets
    {
        int GetVersion();
        VirtualCurrency[] GetCurrencies();
        VirtualGood[] GetGoods();
        VirtualCurrencyPack[] GetCurrencyPacks();
        VirtualCategory[] GetCategories();
    }

    public abstract class VirtualItem
    {
        protected VirtualItem(string name, string description, string itemId)
        {
            Name = name;
            Description = description;
            ItemId = itemId;
        }

        public string Name { get; }
        public string Description { get; }
        public string ItemId { get; }
    }

    public class VirtualCurrency : VirtualItem
    {
        public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId)
        {
        }
    }

    public class VirtualCurrencyPack : VirtualItem
    {
        public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount,
            string currencyItemId, PurchaseWithMarket purchaseType) : base(name, description, itemId)
        {
            CurrencyAmount = currencyAmount;
            CurrencyItemId = currencyItemId;
            PurchaseType = purchaseType;
        }

        public int CurrencyAmount { get; }
        public string CurrencyItemId { get; }
        public PurchaseWithMarket PurchaseType { get; }
    }

    // JKPurchaseAssets sells no goods, so none is ever made.
    public abstract class VirtualGood
    {
    }

    public class VirtualCategory
    {
        public VirtualCategory(string name, List<string> goodItemIds)
        {
            Name = name;
            GoodItemIds = goodItemIds;
        }

        public string Name { get; }
        public IReadOnlyList<string> GoodItemIds { get; }
    }

    public class PurchaseWithMarket
    {
        public PurchaseWithMarket(string productId, double price)
        {
            ProductId = productId;
            Price = price;
        }

        public string ProductId { get; }
        public double Price { get; }
    }
}
