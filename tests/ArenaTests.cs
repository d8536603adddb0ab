/*
 * Plays the first level through the Game and Engine helpers and checks the arena's moving parts
 * over time: the borders and fight banner at load, the obstacle and circle border once the
 * countdown ends, the bouncers at both sides, and the blood marks, then the main menu's colour
 * cycle. Each test loads its own scene and reads positions, velocities and flags after fixed
 * waits, so the times in the asserts follow the game's own durations.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ArenaTests
{
    /// <summary>
    /// Climbs from the tagged body part to its parent and takes the sibling named Head; with no
    /// object carrying the tag, the first call returns null and the next line throws.
    /// </summary>
    static Rigidbody2D Head(string tag)
    {
        Transform part = GameObject.FindGameObjectWithTag(tag).transform;
        return part.parent.Find("Head").GetComponent<Rigidbody2D>();
    }

    [Fact]
    public void ArenaPiecesTakeTheirPartAsTheFightStarts()
    {
        Game.Load(Scenes.FirstLevel);
        // Exactly one of the three borders may be shown.
        Assert.Single(new[] { "Border1", "Border2", "Border3" }, b => Game.Shown("Borders/" + b));
        GameObject text = GameObject.Find("FightText");
        float y = text.transform.position.y;
        Game.Wait(0.5f);
        Assert.True(text.transform.position.y > y + 1 && text.GetComponent<SpriteRenderer>().color.a < 0.6f);
        Game.Wait(0.6f);
        // Unity's bool conversion is false for a destroyed object, so by 1.1 s the banner is gone.
        Assert.False(text);
        Rigidbody2D circle = GameObject.Find("CircleBorder").GetComponent<Rigidbody2D>();
        Transform obstacle = GameObject.Find("Obstacle").transform;
        Vector3 at = obstacle.position;
        Game.Click("CloseToStart1");
        Game.Click("CloseToStart2");
        // At 3.9 s the countdown has not yet ended; by 5 s the circle has turned dynamic and the
        // obstacle has moved about 2 units right.
        Game.Wait(3.9f);
        Assert.Equal(at, obstacle.position);
        Assert.True(circle.isKinematic);
        Game.Wait(1.1f);
        Assert.False(circle.isKinematic);
        Assert.InRange(obstacle.position.x - at.x, 1.8f, 2.2f);
    }

    [Fact]
    public void BouncersPushBackWhatHitsThemAndKickBackOnlyTheEnemy()
    {
        Game.Load(Scenes.FirstLevel, "stick");
        Rigidbody2D player = Head("Player");
        Rigidbody2D enemy = Head("AIBody");
        player.position = new Vector2(-7.7f, 1.1f);
        enemy.position = new Vector2(7.7f, 1.1f);
        Game.Wait(0.1f);
        Assert.True(player.velocity.x > 1);
        Assert.True(enemy.velocity.x < -1);
        player.velocity = new Vector2(0, 0);
        player.position = new Vector2(12.1f, 1.1f);
        Game.Wait(0.1f);
        // At x 12.1 nothing pushes the player, so its velocity stays exactly zero.
        Assert.Equal(0, player.velocity.x);
        // The stick in the right hand strikes the post.
        Game.Click("Weapon1");
        player.position = new Vector2(-12.8f, 1.1f);
        Game.Wait(0.1f);
        Assert.True(player.velocity.x < -1);
    }

    [Fact]
    public void BloodGoesAfterAMomentAndTheMenuColourCycles()
    {
        Game.Load(Scenes.FirstLevel);
        Game.Click("CloseToStart1");
        Game.Click("CloseToStart2");
        Game.Wait(4);
        Blood[] blood = Object.FindObjectsOfType<Blood>();
        // Waits up to 300 frames for the first blood; if none appears, blood[0] throws and the
        // test fails.
        for (int i = 0; i < 300 && blood.Length == 0; i++)
        {
            Engine.Frame();
            blood = Object.FindObjectsOfType<Blood>();
        }
        Game.Wait(1.2f);
        Assert.True(blood[0]);
        Game.Wait(0.2f);
        Assert.False(blood[0]);

        Game.Reload("MainMenu");
        Game.Wait(0.5f);
        Assert.Equal(1, RGBGradient.c.r);
        Assert.InRange(RGBGradient.c.g, 0.4f, 0.5f);
        Game.Wait(1);
        Assert.True(RGBGradient.c.r < 1);
    }
}
