/*
 * Plays the modes beyond the level list: the endless mode, two players on one screen, an online
 * match against a code-steered opponent, and a bonus round. Joysticks are driven through
 * CrossPlatformInputManager axes, with frames stepped one at a time while positions are read. Each
 * mode's countdown flag, kill counter and coin count are static fields that the tests read or
 * reset directly.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;
using Object = UnityEngine.Object;

public class ModeTests
{
    [Fact]
    public void EndlessModeCountsEachKillBringsTheNextEnemyAndKeepsTheBestScore()
    {
        // "dead" is Booster5's use, whose 50 damage ends the first enemy's 30 health at once.
        Game.Load("P1Menu", "dead");
        Game.Click("TheInfiniteMode");
        Game.Wait(3.6f);
        // The endless mode loads within 3.6 s, and its countdown turns between 3.9 s and 4.1 s
        // after the start panel closes.
        Assert.Equal("InvMode", Application.loadedLevelName);
        Game.Click("CloseToStart1");
        Game.Wait(3.9f);
        Assert.False(CountDownInvMode.Fight);
        Game.Wait(0.2f);
        Assert.True(CountDownInvMode.Fight);
        Game.Click("Booster5");
        Game.Wait(0.1f);
        Assert.Equal(1, InvModeUIMenu.CountAIDes);
        // After one kill, two objects carry the Enemy tag: the dead one's parts and the next
        // enemy.
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length);
        Assert.Equal("1", Game.Find<Text>("CountAIText").text);
        // The next enemy, spawned beside the first one's loose parts, pushes through them.
        Transform next = System.Array.Find(GameObject.FindGameObjectsWithTag("Enemy"), e => e.GetComponent<EnemyHealth>().Health > 0).GetComponent<AI>()._head;
        Game.Wait(3);
        Assert.True(next.position.x < -1);
        // Pushing through the loose parts must not count a second kill.
        Assert.Equal(1, InvModeUIMenu.CountAIDes);
        Game.Strike(60, () => InvModeUIMenu.CountAIDes >= 2);
        Assert.Equal(2, InvModeUIMenu.CountAIDes);

        PlayerHealth.Health = 0;
        Game.Wait(0.1f);
        Assert.True(Game.Shown("PanelLose"));
        // Two kills show as (Score:2) and are stored as InvScore, which the P1 menu still shows
        // after Restart has cleared the counter.
        Assert.Equal("(Score:2)", Game.Find<Text>("CountAIText22").text);
        Assert.Equal(2, PlayerPrefs.GetInt("InvScore"));
        Game.Click("Restart");
        Assert.Equal(0, InvModeUIMenu.CountAIDes);
        Game.Click("Pause");
        Game.Click("BackToMenu");
        Game.Click("P1");
        Assert.Equal("(Score:2)", Game.Find<Text>("countScore").text);
    }

    [Fact]
    public void AWeaponPickedInTheEndlessModeIsTheOneEquipped()
    {
        // The hammer picked in a level does not carry into the endless mode: both stored uses read
        // 0 afterwards, and only Stick is shown.
        Game.Load(Scenes.FirstLevel, "hammer", "stick");
        Game.Click("Weapon3");
        Game.Reload("InvMode");
        Game.Click("Weapon1");
        Assert.Equal(0, PlayerPrefs.GetInt("stick"));
        Assert.Equal(0, PlayerPrefs.GetInt("hammer"));
        Assert.True(Game.Shown("Stick"));
        Assert.False(Game.Shown("Hammer"));
    }

    [Fact]
    public void TwoPlayersPickOwnedSkinsAndFightOnTheirOwnSticks()
    {
        // A level played before leaves the player's health, which the 2P hits must not take.
        // The free skin 0 is open to both though another skin is worn.
        Game.Load(Scenes.FirstLevel);
        PlayerPrefs.SetInt("Skin", 3);
        // Skin 3 is worn; P1UP moves player one onto a locked skin, which shows the lock and keeps
        // StartGame on P2Menu until P1DOWN steps back.
        Game.Reload("P2Menu");
        Assert.False(Game.Shown("LuckBTN"));
        Game.Click("P1UP");
        Assert.True(Game.Shown("LuckP1") && Game.Shown("LuckBTN"));
        Game.Click("StartGame");
        Assert.Equal("P2Menu", Application.loadedLevelName);
        Game.Click("P1DOWN");
        Game.Click("StartGame");
        Assert.Equal("2PMode", Application.loadedLevelName);
        // On the P1 object only the P1 script runs, so PlayerHealth does not take the 2P hits.
        Assert.True(Game.Find<P1>("P1").enabled && !Game.Find<P2>("P1").enabled && !Game.Find<PlayerHealth>("P1").enabled);
        Game.Wait(0.2f);
        // After 0.2 s the camera sits at (0, 0, -12).
        Assert.Equal(new Vector3(0, 0, -12), Camera.main.transform.position);

        Game.Click("CloseToStart");
        Game.Wait(4.1f);
        Assert.True(CountDownInv.Fight);
        Assert.True(Game.Find<Image>("LeftStick").enabled && Game.Find<Image>("RightStick").enabled);
        Stomp("", "P1Head", "P2Head");
        Assert.Equal("P1", Game.Find<Text>("P1P2").text);
        Assert.True(P1.Health > 0 && P2.Health <= 0);
        Assert.Equal(100, PlayerHealth.Health);
        Assert.NotEqual("", Game.Find<Text>("TimeText").text);
        // P2's health bar fill is its health over 100, so 40 health would fill 0.4.
        Assert.Equal(P2.Health / 100f, Game.Find<Image>("P2Health").fillAmount);
        Game.Click("Restart");
        // Restart refills P2 to 100.
        Assert.Equal(100, P2.Health);
        Game.Click("CloseToStart");
        Game.Wait(4.1f);
        Stomp("2", "P2Head", "P1Head");
        Assert.Equal("P2", Game.Find<Text>("P1P2").text);
        Assert.True(P2.Health > 0 && P1.Health <= 0);
        Game.Click("Pause");
        Game.Click("BackToMenu");
        Assert.Equal("P2Menu", Application.loadedLevelName);
    }

    // A fighter's own stick (stick 1, or "2") keeps it above the other and drops its spiked feet
    // on the other's head, until a winner is shown.
    static void Stomp(string stick, string top, string bottom)
    {
        Transform over = GameObject.Find(top).transform;
        Transform under = GameObject.Find(bottom).transform;
        for (int i = 0; i < 3000 && !Game.Shown("PanelWin"); i++)
        {
            // For example, with the heads 2 apart on x the horizontal axis clamps to 1; with the
            // top head at y 0 and the other at y 1, the vertical axis is the clamp of 1 + 4 - 0,
            // which is 1, so the fighter climbs until it hovers 4 above, then pushes down with -1
            // once it is within 0.3 on x.
            float dx = under.position.x - over.position.x;
            bool above = System.Math.Abs(dx) < 0.3f && over.position.y > under.position.y;
            CrossPlatformInputManager.SetAxis("Horizontal" + stick, System.Math.Clamp(dx, -1, 1));
            CrossPlatformInputManager.SetAxis("Vertical" + stick, above ? -1 : System.Math.Clamp(under.position.y + 4 - over.position.y, -1, 1));
            Engine.Frame();
        }
        // Both axes are zeroed so the stick stops steering after a winner shows or after 3000
        // frames.
        CrossPlatformInputManager.SetAxis("Horizontal" + stick, 0);
        CrossPlatformInputManager.SetAxis("Vertical" + stick, 0);
    }

    // The opponent, steered by code, is the fighter the local player is not.
    static Transform Opponent()
    {
        // A PlayerCount of 0 puts the local player in slot 1, as the Name1 label shows, so the
        // opponent is P2Head.
        return GameObject.Find(Spawner.PlayerCount == 0 ? "P2Head" : "P1Head").transform;
    }

    [Fact]
    public void AnOnlineSearchOpensAMatchThatPaysFiveHundredForAWin()
    {
        Game.Load("MainMenu");
        Game.Click("MP");
        Game.Click("SearchPlayer");
        Assert.True(Game.Shown("PanelConnecting"));
        Game.Wait(1);
        // Dots animates while searching, and after 20 s in all the match scene loads.
        Assert.StartsWith(".", Game.Find<Text>("Dots").text);
        Game.Wait(19);
        Assert.Equal("Multiplayer", Application.loadedLevelName);
        Game.Wait(0.1f);
        Assert.Equal("Player01", Game.Find<Text>(Spawner.PlayerCount == 0 ? "Name1" : "Name2").text);
        Game.Click("PanelReadyF");
        Game.Wait(4.1f);
        Assert.True(MPCountDown.Fight);
        // Zeroing the opponent's health wins the match: the winner label shows the local name and
        // 500 coins are paid.
        if (Spawner.PlayerCount == 0)
        {
            P2.Health = 0;
        }
        else
        {
            P1.Health = 0;
        }
        Game.Wait(0.1f);
        Assert.Equal("Player01", Game.Find<Text>("Winer").text);
        Assert.Equal(500, PlayerPrefs.GetInt("Money"));
        Assert.True(Game.Shown("PanelWin/WinM"));
        Assert.Equal("+500", Game.Find<Text>("WinM").text);
    }

    [Fact]
    public void TheOpponentChasesAndTurnsAwayFromSpikesAboveIt()
    {
        Game.Load("Multiplayer");
        Game.Click("PanelReadyF");
        Game.Wait(4.1f);
        Vector3 start = Opponent().position;
        Game.Wait(0.3f);
        // In 0.3 s the opponent moves more than 0.1 on x while staying within 0.05 on y.
        Assert.True(System.Math.Abs(Opponent().position.x - start.x) > 0.1f);
        Assert.InRange(Opponent().position.y - start.y, -0.05f, 0.05f);
        // Under a spike, on either side, it is pushed down and to the left.
        Rigidbody2D head = Opponent().GetComponent<Rigidbody2D>();
        // x is 2 when the opponent is P2 and -2 when it is P1, at 1.5 up with no velocity; in 0.3
        // s it must move left and down by more than 0.05.
        head.position = new Vector2(Spawner.PlayerCount == 0 ? 2 : -2, 1.5f);
        head.velocity = new Vector2(0, 0);
        start = Opponent().position;
        Game.Wait(0.3f);
        Assert.True(Opponent().position.x < start.x - 0.05f && Opponent().position.y < start.y - 0.05f);
        Game.Click("PauseBTN");
        start = Opponent().position;
        Game.Wait(0.3f);
        // PauseBTN freezes the opponent, and Disconnect brings the time scale back to 1.
        Assert.Equal(start, Opponent().position);
        Game.Click("Disconnect");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void WithoutANetworkTheOnlinePanelsSaySoAndAMatchEnds()
    {
        Game.Load("MainMenu");
        // Without the network, MP opens PanelNoEnternet instead of the online buttons, and a
        // search started offline never reaches PanelConnecting.
        Application.internetReachability = NetworkReachability.NotReachable;
        Game.Click("MP");
        Assert.True(Game.Shown("PanelNoEnternet"));
        Assert.False(Game.Shown("PanelOnlineBTN"));
        Game.Click("CloseNoEnternet");
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Game.Click("MP");
        Application.internetReachability = NetworkReachability.NotReachable;
        Game.Click("SearchPlayer");
        Assert.True(Game.Shown("PanelNoEnternet"));
        Assert.False(Game.Shown("PanelConnecting"));

        // Loading the match offline shows an interstitial, and one frame later the game is back on
        // MainMenu.
        Assert.Contains("interstitial shown", Game.Output(() => Game.Reload("Multiplayer")));
        Engine.Frame();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void ABonusRoundPaysThreeCoinsAHitAndThreeStarsDoubledByAVideo()
    {
        Game.Load("MainMenu");
        // CoinWin is static; loading the bonus level resets the leftover 9 to 0.
        BonusMenu.CoinWin = 9;
        Game.Reload(Scenes.LevelName(1, 10));
        Assert.Equal(0, BonusMenu.CoinWin);
        Game.Click("CloseToStart1");
        Game.Click("CloseToStart2");
        Game.Wait(4.1f);
        Assert.True(CountDounBonus.Fight);
        // Half a second of full up input earns coins in steps of 3, and by then the timer text
        // reads 29.
        CrossPlatformInputManager.SetAxis("Vertical", 1);
        Game.Wait(0.5f);
        CrossPlatformInputManager.SetAxis("Vertical", 0);
        Assert.True(BonusMenu.CoinWin >= 3 && BonusMenu.CoinWin % 3 == 0);
        Assert.Equal("29", Game.Find<Text>("TimeText").text);
        // After the 30 s round, the money panel shows the coins earned and 3 is stored under
        // "110"; X2MoneyWin doubles the payout, so 6 coins would become 12 in Money before
        // Level2_1 loads.
        Game.Wait(30);
        int coins = BonusMenu.CoinWin;
        Assert.True(Game.Shown("PanelMoney"));
        Assert.Equal(coins.ToString(), Game.Find<Text>("TextMoneyWin").text);
        Assert.Equal(3, PlayerPrefs.GetInt("110"));
        Game.Click("X2MoneyWin");
        Game.Click("NextWin");
        Assert.Equal(2 * coins, PlayerPrefs.GetInt("Money"));
        Assert.Equal("Level2_1", Application.loadedLevelName);
    }
}
