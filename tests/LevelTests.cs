/*
 * Drives single-player levels from the level select screen to the win and lose panels, seeding
 * PlayerPrefs keys before a load and reading them back afterwards. Progress, star counts, coins
 * and stored booster or weapon uses all live in PlayerPrefs, so each test writes what it needs and
 * asserts on what the game wrote. Static fields such as UIPlayMode.isBooster, PlayerHealth.Health
 * and CountDown.Fight are set or read directly, and enemies are found by their Enemy tag.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class LevelTests
{
    /// <summary>
    /// Returns the first object tagged Enemy, or null when there is none, so callers reading a
    /// component from it need an enemy in the scene.
    /// </summary>
    static GameObject Enemy()
    {
        return GameObject.FindGameObjectWithTag("Enemy");
    }

    // Through the panels and the countdown.
    static void StartFight()
    {
        Game.Click("CloseToStart1");
        Game.Click("CloseToStart2");
        // 4.1 s passes the moment, between 3.9 s and 4.1 s after the last panel closes, when
        // CountDown.Fight turns true.
        Game.Wait(4.1f);
    }

    [Fact]
    public void LevelsAndSetsOpenInOrderAndAChosenLevelLoadsAfterTheFade()
    {
        // With no progress saved, set 2 and level 2 of set 1 are locked, and asking for a locked
        // level leaves the scene on LevelSelect.
        Game.Load("LevelSelect");
        Game.Click("OpenSet2");
        Assert.False(Game.Shown("Levels2"));
        Assert.True(Game.Shown("Set2/LuckBTN"));
        Game.Click("OpenSet1");
        Assert.True(Game.Shown("Levels1/Level2/LuckBTN"));
        Game.Click("LoadMyLevel2");
        Game.Wait(4);
        Assert.Equal("LevelSelect", Application.loadedLevelName);

        // The value 2 written under "11" shows as S2 without S3; after the reload, level 2 of set
        // 1 and set 2 itself are open, while level 3 of set 1 and level 2 of set 2 stay locked.
        PlayerPrefs.SetInt("1", 1);
        PlayerPrefs.SetInt("11", 2);
        PlayerPrefs.SetInt("110", 3);
        Game.Reload("LevelSelect");
        Assert.False(Game.Shown("Set2/LuckBTN"));
        Game.Click("OpenSet2");
        Assert.True(Game.Shown("Levels2"));
        Assert.True(Game.Shown("Levels2/Level2/LuckBTN"));
        Game.Click("RefSet");
        Game.Click("OpenSet1");
        Assert.True(Game.Shown("Levels1/Level1/S2") && !Game.Shown("Levels1/Level1/S3"));
        Assert.False(Game.Shown("Levels1/Level2/LuckBTN"));
        Assert.True(Game.Shown("Levels1/Level3/LuckBTN"));
        Game.Click("LoadMyLevel2");
        // The chosen level loads between 3.4 s and 3.6 s after the click, once the fade has run.
        Game.Wait(3.4f);
        Assert.Equal("LevelSelect", Application.loadedLevelName);
        Game.Wait(0.2f);
        Assert.Equal("Level1_2", Application.loadedLevelName);
    }

    [Fact]
    public void ALevelIsFoughtAndWonForStarsCoinsAndTheNextLevel()
    {
        Game.Load(Scenes.FirstLevel);
        // DontShow stores DShow as 1 before the second start panel is closed.
        Game.Click("DontShow");
        Assert.Equal(1, PlayerPrefs.GetInt("DShow"));
        Game.Click("CloseToStart2");
        Assert.True(Game.Find<AudioSource>("Sound321").isPlaying);
        Game.Wait(3.9f);
        Assert.False(CountDown.Fight);
        Transform head = GameObject.FindGameObjectWithTag("Player").transform;
        // By the end of the countdown the camera sits within 0.1 of the player's head on x.
        Assert.InRange(Camera.main.transform.position.x - head.position.x, -0.1f, 0.1f);
        Game.Wait(0.2f);
        Assert.True(CountDown.Fight);
        Vector3 enemyAt = Enemy().GetComponent<AI>()._head.position;
        Game.Wait(1);
        // Once the fight starts, the enemy walks left by more than one unit in a second.
        Assert.True(Enemy().GetComponent<AI>()._head.position.x < enemyAt.x - 1);

        // Game.Strike is given 90 and stops once either end panel shows; the next line requires
        // the win panel.
        Game.Strike(90, () => Game.Shown("PanelMoney") || Game.Shown("PanelLose"));
        Assert.True(Game.Shown("PanelMoney"));
        // A finished fight leaves time running at 0.4 scale.
        Assert.Equal(0.4f, Time.timeScale);
        Assert.True(Game.Find<AudioSource>("KickSound").isPlaying);
        Assert.True(Enemy().GetComponent<EnemyHealth>().Health <= 0);
        Assert.Equal(1, PlayerPrefs.GetInt("1"));
        // No booster was used, so the stars are 3 when more than 25 health is left and 2
        // otherwise, as the theory below works out.
        Assert.Equal(PlayerHealth.Health > 25 ? 3 : 2, PlayerPrefs.GetInt("11"));
        Game.Click("CloseMoney");
        Assert.True(Game.Shown("PanelWin/ok1") && Game.Shown("PanelWin/ok2"));
        Game.Click("NextWin");
        // This win pays 60 coins, and the next level opens on PanelInfo with the start panel
        // hidden.
        Assert.Equal(60, PlayerPrefs.GetInt("Money"));
        Assert.Equal("Level1_2", Application.loadedLevelName);
        Assert.False(Game.Shown("StartPanel"));
        Assert.True(Game.Shown("PanelInfo"));
    }

    [Fact]
    public void ARewardedVideoDoublesALevelsWinPayout()
    {
        // "dead" is the stored use that Booster5 spends, and Booster5 takes 50 from the enemy's 30
        // health, so one click ends the fight without waiting for the countdown.
        Game.Load("MainMenu", "dead");
        Game.Reload(Scenes.FirstLevel);
        Game.Click("CloseToStart1");
        Game.Click("CloseToStart2");
        Game.Click("Booster5");
        Game.Wait(0.1f);
        Assert.Contains("rewarded video shown", Game.Output(() => Game.Click("X2MoneyWin")));
        Assert.True(Game.Shown("PanelWin"));
        Game.Click("BackToMenuWin");
        // 120 is twice the 60 that the same win pays without the video.
        Assert.Equal(120, PlayerPrefs.GetInt("Money"));
        Assert.Equal("LevelSelect", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(false, 50, 3)]
    [InlineData(true, 50, 2)]
    [InlineData(false, 20, 2)]
    [InlineData(true, 20, 1)]
    public void AWinEarnsAStarAndOneMoreEachForNoBoostersAndForHealthAbove25(bool booster, int health, int stars)
    {
        // Stars are one for the win, plus one for using no booster, plus one for more than 25
        // health: with a booster and 50 health that is 1 + 0 + 1 = 2, and with 20 health and no
        // booster it is 1 + 1 + 0 = 2.
        Game.Load(Scenes.FirstLevel + 12);
        UIPlayMode.isBooster = booster;
        PlayerHealth.Health = health;
        UIPlayMode.isWin = true;
        UIPlayMode.WinLose();
        Engine.Frame();
        // Key "23" gets the star count and key "3" gets 1; PanelWin shows ok2 and ok3 together
        // only for three stars.
        Assert.Equal(stars, PlayerPrefs.GetInt("23"));
        Assert.Equal(1, PlayerPrefs.GetInt("3"));
        Assert.Equal(stars == 3, Game.At("UIPlayMode/PanelWin/ok3").activeSelf && Game.At("UIPlayMode/PanelWin/ok2").activeSelf);
        // A poorer win later keeps the stars.
        UIPlayMode.isBooster = true;
        PlayerHealth.Health = 20;
        UIPlayMode.WinLose();
        Assert.Equal(stars, PlayerPrefs.GetInt("23"));
    }

    [Fact]
    public void PauseStopsTheGameAndContinueOrRestartGoesOn()
    {
        Game.Load(Scenes.FirstLevel + 1);
        StartFight();
        Game.Click("Pause");
        // Pause must freeze both the enemy and the UIPlayMode timer for a full second, and
        // Continue lets the timer run again.
        Vector3 enemyAt = Enemy().GetComponent<AI>()._head.position;
        float clock = Game.Find<UIPlayMode>("UIPlayMode").timer;
        Game.Wait(1);
        Assert.Equal(enemyAt, Enemy().GetComponent<AI>()._head.position);
        Assert.Equal(clock, Game.Find<UIPlayMode>("UIPlayMode").timer);
        Game.Click("Continue");
        Game.Wait(0.5f);
        Assert.True(Game.Find<UIPlayMode>("UIPlayMode").timer > clock);
        Game.Click("Pause");
        // Restart reloads the same level index, with time scale back to 1 and the countdown not
        // yet over.
        Game.Click("Restart");
        Assert.Equal(Scenes.FirstLevel + 1, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        Assert.False(CountDown.Fight);
    }

    [Fact]
    public void APlayerWhoStandsStillLosesLevelNineAndMayRestartOrLeave()
    {
        Game.Load(Scenes.FirstLevel + 8);
        StartFight();
        // A player who stands still is beaten; up to 10000 frames run until the lose panel shows.
        for (int i = 0; i < 10000 && !Game.Shown("PanelLose"); i++)
        {
            Engine.Frame();
        }
        Assert.True(Game.Shown("PanelLose"));
        Assert.True(Enemy().GetComponent<EnemyHealth>().Health > 0);
        Assert.Equal(0.4f, Time.timeScale);
        // A loss leaves the enemy alive and writes nothing under key "19".
        Assert.Equal(0, PlayerPrefs.GetInt("19"));
        Game.Click("RestartLose");
        Assert.Equal(Scenes.FirstLevel + 8, Application.loadedLevel);
        Assert.Equal(100, PlayerHealth.Health);
        // Zero health is set so that the restarted fight is lost before BackToMenuLose is clicked.
        PlayerHealth.Health = 0;
        Game.Wait(0.1f);
        Game.Click("BackToMenuLose");
        Assert.Equal("LevelSelect", Application.loadedLevelName);
    }

    [Fact]
    public void EachBoosterSpendsAStoredUseAndHidesItsButton()
    {
        // The keys are in button order: key i is the stored use of Booster(i+1), which the loop at
        // the end checks.
        string[] keys = { "shield", "force", "speed", "health", "dead", "invulnerability" };
        Game.Load(Scenes.FirstLevel, keys);
        StartFight();
        Game.Click("Booster1");
        Assert.True(BoostersLVL.shieldActive && GameObject.FindGameObjectWithTag("Shield") != null);
        Game.Click("Booster2");
        Game.Click("Booster3");
        Assert.True(BoostersLVL.forceActive && BoostersLVL.speedActive);
        int health = PlayerHealth.Health;
        Game.Click("Booster4");
        // Booster4 adds 50 health and Booster5 takes 50 from the enemy, and the shield is gone
        // within 5 s.
        Assert.Equal(health + 50, PlayerHealth.Health);
        Game.Click("Booster6");
        Assert.True(BoostersLVL.InvulnerabilityActive);
        Game.Wait(5);
        Assert.False(BoostersLVL.shieldActive || GameObject.FindGameObjectWithTag("Shield") != null);
        int enemy = Enemy().GetComponent<EnemyHealth>().Health;
        Game.Click("Booster5");
        Assert.Equal(enemy - 50, Enemy().GetComponent<EnemyHealth>().Health);
        for (int i = 0; i < 6; i++)
        {
            Assert.Equal(0, PlayerPrefs.GetInt(keys[i]));
            Assert.False(Game.Shown("Booster" + (i + 1)));
        }
        // Any booster use sets UIPlayMode.isBooster, which costs a star in the theory above.
        Assert.True(UIPlayMode.isBooster);
    }

    [Fact]
    public void OnlyBoostersAndWeaponsWithAStoredUseAreOffered()
    {
        Game.Load(Scenes.FirstLevel, "speed", "knife");
        // FindObjectsOfType skips inactive objects, so exactly one active Booster button and one
        // active Weapon button may remain: the ones for "speed" and "knife".
        Assert.Single(Object.FindObjectsOfType<UnityEngine.UI.Button>(), b => b.name.StartsWith("Booster"));
        Assert.True(Game.Shown("Booster3"));
        Assert.Single(Object.FindObjectsOfType<UnityEngine.UI.Button>(), b => b.name.StartsWith("Weapon"));
        Assert.True(Game.Shown("Weapon2"));
    }

    [Theory]
    [InlineData("shield", "Booster1", 5)]
    [InlineData("invulnerability", "Booster6", 30)]
    public void AShieldOrInvulnerabilityBlocksHitsUntilItRunsOut(string key, string booster, float seconds)
    {
        Game.Load(Scenes.FirstLevel, key);
        StartFight();
        Game.Click(booster);
        EnemyHealth enemy = Enemy().GetComponent<EnemyHealth>();
        // The enemy starts at 30 health; up to 200 frames run until it takes damage, and the
        // player's 100 must stay untouched.
        for (int i = 0; i < 200 && enemy.Health == 30; i++)
        {
            Engine.Frame();
        }
        Assert.True(enemy.Health < 30);
        Assert.Equal(100, PlayerHealth.Health);
        // seconds is the booster's duration: 5 for the shield and 30 for invulnerability.
        Game.Wait(seconds);
        Assert.False(BoostersLVL.shieldActive || BoostersLVL.InvulnerabilityActive);
    }

    [Fact]
    public void AGunIsEquippedForOneUseAndFiresBulletsWorthTenWithASound()
    {
        Game.Load(Scenes.FirstLevel, "gun");
        // Equipping spends the gun's stored use and hides its button at once.
        Game.Click("Weapon5");
        Assert.False(Game.Shown("Weapon5"));
        Assert.Equal(0, PlayerPrefs.GetInt("gun"));
        Assert.True(Game.Shown("Gun"));
        Game.Wait(0.6f);
        Assert.NotEmpty(Object.FindObjectsOfType<Bullet>());
        Assert.True(Game.Find<AudioSource>("GunSound").isPlaying);
        Game.Wait(1.5f);
        int health = Enemy().GetComponent<EnemyHealth>().Health;
        // From 30 health every bullet takes 10, so the loss must be a multiple of 10, as in 30 -
        // 10 = 20.
        Assert.True(health < 30 && (30 - health) % 10 == 0);
    }

    [Theory]
    [InlineData("Weapon1", "stick", 2)]
    [InlineData("Weapon2", "knife", 3)]
    [InlineData("Weapon3", "hammer", 5)]
    [InlineData("Weapon4", "duals", 7)]
    [InlineData("Weapon6", "lasers", 15)]
    public void AWeaponStrikesForItsOwnDamage(string slot, string key, int damage)
    {
        Game.Load(Scenes.FirstLevel, key);
        Game.Click(slot);
        Assert.Equal(0, PlayerPrefs.GetInt(key));
        // The enemy's left forearm meets the weapon in the player's right hand, then they part.
        Transform hand = GameObject.FindGameObjectWithTag("Player").transform.parent.Find("Hend_d_r");
        // With the enemy's head 2.1 right of and 1.1 above the hand, one hit lands within 0.1 s; a
        // hammer leaves 30 - 5 = 25.
        Enemy().GetComponent<AI>()._head.GetComponent<Rigidbody2D>().position = hand.position + new Vector3(2.1f, 1.1f, 0);
        Game.Wait(0.1f);
        Assert.Equal(30 - damage, Enemy().GetComponent<EnemyHealth>().Health);
    }
}
