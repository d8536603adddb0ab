/*
 * Buys a shield in the booster shop, then checks that a second buy the remaining coins can't cover
 * changes nothing.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
    [Fact]
    public void BuyBoosterSpendsItsCostForOneUseAndNeedsTheCoins()
    {
        Game.Load("MainMenu");
        PlayerPrefs.SetInt("Money", 200);
        Game.Click("OpenShops");
        Game.Click("OpenShopBoosters");
        Game.Click("BuyBooster_shield");
        Assert.Equal(50, PlayerPrefs.GetInt("Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("shield"));
        Assert.Equal("1", Game.Find<UnityEngine.UI.Text>("count").text);
        // The shield costs 150, so the 50 left can't pay for another.
        Game.Click("BuyBooster_shield");
        Assert.Equal(50, PlayerPrefs.GetInt("Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("shield"));
    }
}
