/*
 * Checks the store asset definition: version zero, exactly one gem currency, six currency packs
 * that all credit that gem, and no goods.
 */
using System.Linq;
using Soomla.Store;
using Xunit;

public class PurchaseAssetsTests
{
    [Fact]
    public void TheStoreReadsOneGemCurrencyAndSixPacksThatCreditIt()
    {
        IStoreAssets assets = new JKPurchaseAssets();

        Assert.Equal(0, assets.GetVersion());
        var gem = Assert.Single(assets.GetCurrencies());
        Assert.Equal(JKPurchaseAssets.CURRENCY_GEM_ITEM_ID, gem.ItemId);
        var packs = assets.GetCurrencyPacks();
        Assert.Equal(new[] { 24, 78, 132, 248, 500, 800 }, packs.Select(p => p.CurrencyAmount));
        // Each pack's item id must equal its purchase type's product id.
        Assert.All(packs, p => Assert.Equal(p.PurchaseType.ProductId, p.ItemId));
        Assert.All(packs, p => Assert.Equal(gem.ItemId, p.CurrencyItemId));
        Assert.Empty(assets.GetGoods());
        // The single category exists but lists no good ids, matching the empty goods list.
        Assert.Empty(Assert.Single(assets.GetCategories()).GoodItemIds);
    }
}
