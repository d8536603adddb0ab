/*
 * Covers the menus outside a fight: the splash fade, the settings and what they change in a level,
 * the first-run name prompt, the coin rewards, the skin and weapon shops, ad and banner rotation,
 * and the ad plugin's permission callbacks. Most tests load MainMenu, click buttons by name, then
 * check PlayerPrefs and the shown labels. Ad and store actions are checked through the text that
 * Game.Output captures while an action runs.
 */
using AppodealAds.Unity;
using AppodealAds.Unity.Android;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void StartUpFadesInAndOpensTheMainMenu()
    {
        // Scene 0 is the splash: at 1.5 s its image is mid-fade, and by 4.5 s MainMenu is loaded.
        Game.Load(0);
        Game.Wait(1.5f);
        Assert.InRange(Game.Find<Image>("img").color.a, 0.1f, 0.9f);
        Assert.Equal("Splash", Application.loadedLevelName);
        Game.Wait(3);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void SettingsAreSavedAndObeyed()
    {
        Game.Load(0);
        // 4.5 s is enough to pass the splash, going by the times in the test above.
        Game.Wait(4.5f);
        AudioSource music = BGM.Sound;
        Assert.True(music.isPlaying);
        Game.Click("OpenSettings");
        Game.Click("BGMOff");
        Game.Click("SetJoyLeft");
        Game.Click("SoundFXOff");
        Game.Click("ParticleOff");
        // SetLanguageRus switches the labels to Russian, which the next checks read.
        Game.Click("SetLanguageRus");
        Assert.False(music.isPlaying);
        Assert.Equal("Справа", Game.Find<Text>("JoyTextRight").text);
        Game.Click("BackMenu");
        Game.Click("OpenShops");
        Game.Wait(0.1f);
        Assert.Equal("\tНадеть", Game.At("Skin0/text").GetComponent<Text>().text);

        // A stored gun use is given before the level so the sound-off setting can be checked on
        // the gun as well.
        PlayerPrefs.SetInt("gun", 1);
        Game.Reload(Scenes.FirstLevel);
        Assert.True(Game.Shown("RightStick"));
        Assert.False(Game.Shown("LeftStick"));
        Game.Click("CloseToStart1");
        Game.Click("CloseToStart2");
        // Up to 500 frames run until the enemy first hits the player; with particles and sound
        // effects off, no blood appears and no sound plays.
        for (int i = 0; i < 500 && PlayerHealth.Health == 100; i++)
        {
            Engine.Frame();
        }
        Assert.True(PlayerHealth.Health < 100);
        Assert.Empty(Object.FindObjectsOfType<Blood>());
        Assert.False(Game.Find<AudioSource>("KickSound").isPlaying);
        Assert.False(Game.Find<AudioSource>("Sound321").isPlaying);
        Game.Click("Weapon5");
        Game.Wait(0.6f);
        // The gun still sets GunSound.isShoot while its AudioSource stays silent.
        Assert.True(GunSound.isShoot);
        Assert.False(Game.Find<AudioSource>("GunSound").isPlaying);
    }

    [Fact]
    public void FirstLaunchAsksForANameThatEveryLabelShows()
    {
        Game.Load("MainMenu");
        Assert.True(Game.Shown("PanelName"));
        // Player01 is the name offered on first launch; once a name is saved, the prompt stays
        // closed after a reload.
        Assert.Equal("Player01", Game.Find<InputField>("myName").text);
        Game.Find<InputField>("myName").text = "Ann";
        Game.Click("SaveMyName");
        Assert.False(Game.Shown("PanelName"));
        Assert.Equal("Ann", Game.Find<Text>("Name").text);
        Game.Click("MP");
        Assert.Equal("Ann", Game.At("PanelOnlineBTN/Name").GetComponent<Text>().text);
        Game.Reload("MainMenu");
        Assert.False(Game.Shown("PanelName"));
    }

    [Fact]
    public void AnEmptyNameSavesTheDefault()
    {
        Game.Load("MainMenu");
        // Saving an empty field stores the default Player01.
        Game.Find<InputField>("myName").text = "";
        Game.Click("SaveMyName");
        Assert.Equal("Player01", PlayerPrefs.GetString("MyName"));
    }

    [Fact]
    public void ARewardedVideoPaysAThousandCoinsAndHidesItsButton()
    {
        Game.Load("MainMenu");
        Assert.True(Game.Shown("ShowAds"));
        // The video pays 1000 and hides ShowAds; SetMoneyBTN then adds 100000, giving 101000.
        Game.Click("showRewardedVideo");
        Assert.Equal(1000, PlayerPrefs.GetInt("Money"));
        Assert.False(Game.Shown("ShowAds"));
        Assert.Equal("1000", Game.Find<Text>("Money").text);
        Game.Click("SetMoneyBTN");
        Assert.Equal(101000, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void SkinShopSellsSkinsForCoinsAndPutsOnOwnedOnes()
    {
        Game.Load("MainMenu");
        PlayerPrefs.SetInt("Money", 1000);
        Game.Click("OpenShops");
        // Skin4 costs 1200, more than the 1000 held, so buying it changes nothing; Skin3 costs 900
        // and leaves 100.
        Assert.Equal("1200", Game.At("Skin4/text").GetComponent<Text>().text.Trim());
        Game.Click("BuySkin4");
        Assert.Equal(1000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(0, PlayerPrefs.GetInt("Skin"));
        Assert.True(Game.Shown("Skin4/LuckSkin"));
        Game.Click("BuySkin3");
        Assert.Equal(100, PlayerPrefs.GetInt("Money"));
        Assert.Equal(3, PlayerPrefs.GetInt("Skin"));
        Assert.False(Game.Shown("Skin3/LuckSkin"));
        Assert.True(Game.Shown("Skin3/Ok"));
        Assert.Equal("\tPut on", Game.At("Skin3/text").GetComponent<Text>().text);
        // BuySkin0 wears the free skin and BuySkin3 wears the owned one again, both without
        // paying.
        Game.Click("BuySkin0");
        Game.Click("BuySkin3");
        Assert.Equal(100, PlayerPrefs.GetInt("Money"));
        Assert.Equal(3, PlayerPrefs.GetInt("Skin"));
    }

    [Fact]
    public void WeaponShopSellsOneUseForItsCost()
    {
        Game.Load("MainMenu");
        PlayerPrefs.SetInt("Money", 1000);
        Game.Click("OpenShops");
        Game.Click("OpenShopWeapon");
        // One gun use costs 500 of the 1000.
        Game.Click("BuyWeapon_gun");
        Assert.Equal(500, PlayerPrefs.GetInt("Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("gun"));
        Assert.Equal("1", Game.At("Weapon_gun/count").GetComponent<Text>().text);
    }

    [Fact]
    public void AdsShowAnInterstitialOrTheHouseBannersInTurnAndLinksOpenTheStore()
    {
        string log = Game.Output(() => Game.Load("MainMenu"));
        Assert.Contains("[analytics screen Main Menu]", log);
        // While the network is up, each ShowIn shows an interstitial and no banner.
        Assert.Contains("interstitial shown", Game.Output(() => Game.Click("ShowIn")));
        Assert.Contains("interstitial shown", Game.Output(() => Game.Click("ShowIn")));
        Assert.False(Game.Shown("Baner1"));

        // Without a network the next interstitial never loads: the house banners show in turn.
        Application.internetReachability = NetworkReachability.NotReachable;
        // This interstitial had loaded already; the next clicks add Baner1 and then Baner2, and
        // after five clicks the stored Baner counter reads 0.
        Assert.Contains("interstitial shown", Game.Output(() => Game.Click("ShowIn")));
        Game.Click("ShowIn");
        Assert.True(Game.Shown("Baner1") && !Game.Shown("Baner2"));
        Game.Click("ShowIn");
        Assert.True(Game.Shown("Baner1") && Game.Shown("Baner2") && !Game.Shown("Baner3"));
        Game.Click("ShowIn");
        Game.Click("ShowIn");
        Assert.Equal(0, PlayerPrefs.GetInt("Baner"));
        // A banner's store link hides all three banners, and the next ShowIn starts again at
        // Baner1.
        Assert.Contains("[open market://", Game.Output(() => Game.Click("BanerSOpen1")));
        Assert.False(Game.Shown("Baner1") || Game.Shown("Baner2") || Game.Shown("Baner3"));
        Game.Click("ShowIn");
        Assert.True(Game.Shown("Baner1"));
        Assert.Contains("[open market://", Game.Output(() => Game.Click("MoreGame")));
        Assert.Contains("[open market://", Game.Output(() => Game.Click("ADSBTN")));
    }

    /// <summary>
    /// Records writeExternalStorageResponse results as given and accessCoarseLocationResponse
    /// results negated, so the list shows both which callback ran and in what order.
    /// </summary>
    class Listener : IPermissionGrantedListener
    {
        public readonly List<int> results = new List<int>();

        public void writeExternalStorageResponse(int result)
        {
            results.Add(result);
        }

        public void accessCoarseLocationResponse(int result)
        {
            results.Add(-result);
        }
    }

    [Fact]
    public void ThePluginHandsPermissionResultsOnAndGivesItsClient()
    {
        Listener listener = new Listener();
        AppodealPermissionCallbacks callbacks = new AppodealPermissionCallbacks(listener);
        // The callbacks are invoked by method name with boxed arguments, so 1 and 2 come back as 1
        // and -2.
        callbacks.Invoke("writeExternalStorageResponse", new object[] { 1 });
        callbacks.Invoke("accessCoarseLocationResponse", new object[] { 2 });
        Assert.Equal(new[] { 1, -2 }, listener.results);
        // The client factory returns the Android client.
        Assert.IsType<AndroidAppodealClient>(AppodealAdsClientFactory.GetAppodealAdsClient());
    }
}
