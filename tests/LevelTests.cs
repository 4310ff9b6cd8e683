/*
 * Checks the objects of _Scene_1 one at a time. Each test starts from Game.Level, sets Scrooge
 * down next to an object with Game.Put, runs frames with keys held, and asserts on positions,
 * visibility, colliders, Player fields or printed output. Putting Scrooge at x 206 sends him to
 * 312 and the camera to level 2, so several tests use that spot to take a place off camera.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Looked up again on each use, so it gives the Player of the scene loaded now.
    /// </summary>
    static Player Scrooge { get { return Game.Scrooge; } }

    [Fact]
    public void CoinLandsAndMakesScroogeBlinkAndHarmlessToSquidsForItsFrames()
    {
        Game.Level();
        Assert.Equal(new Vector3(122, 2, 0), Game.Position("Coin"));
        Game.Put("Scrooge", 116, 5);
        // Walks right from 116 until the coin is picked up; RunUntil gives up after 300 frames.
        Game.RunUntil(() => Game.Find("Coin") == null, "d");
        Assert.Equal(50, Scrooge.coinInv);
        Game.Run(2);
        // Two frames after the pickup Scrooge's renderer is off, so he is blinking.
        Assert.False(Game.Find("Scrooge").renderer.enabled);
        Game.Put("Scrooge", 140, Game.Position("Squid").y);
        Game.Run(2);
        Assert.False(Game.Find("Squid").renderer.enabled);
        Assert.Equal(3, Scrooge.health);
    }

    [Fact]
    public void SquidHarmsOnceTheCoinBlinkIsOver()
    {
        Game.Level();
        Game.Put("Scrooge", 116, 5);
        Game.RunUntil(() => Game.Find("Coin") == null, "d");
        // 51 frames outlast the 50 coin frames read from coinInv in the test above, so the blink
        // is over and touching the squid costs one health.
        Game.Run(51);
        Assert.True(Game.Find("Scrooge").renderer.enabled);
        Game.Put("Scrooge", 140, Game.Position("Squid").y);
        Game.Run(2);
        Assert.True(Game.Find("Squid").renderer.enabled);
        Assert.Equal(2, Scrooge.health);
    }

    [Fact]
    public void GemAddsItsValueOnceAndGoes()
    {
        Game.Level();
        // 60 frames right from the start reach the gem; walking back over its place afterwards
        // must leave the score at 10000.
        Game.Run(60, "d");
        Assert.Null(Game.Find("Gem"));
        Assert.Equal(10000, Scrooge.score);
        Game.Run(60, "a");
        Game.Run(60, "d");
        Assert.Equal(10000, Scrooge.score);
    }

    [Fact]
    public void KeyWallBlocksUntilTheKeyOpensIt()
    {
        Game.Level();
        Game.Put("Scrooge", 185, 5);
        Game.Run(30, "d");
        // Walking right from 185, the wall stops Scrooge at 194.
        Assert.Equal(194, Game.Position("Scrooge").x);
        // The pickup shows only in what the scripts print, so the console is captured while
        // Scrooge is put on the key.
        string printed = Game.Printed(() => { Game.Put("Scrooge", 175, 27); Game.Run(2); });
        Assert.Equal("Key get!", printed.Trim());
        Assert.Null(Game.Find("Key"));
        Assert.False(Game.Find("KeyWall").collider.enabled);
        Game.Put("Scrooge", 185, 5);
        Game.Run(40, "d");
        // With the wall's collider off, the walk reaches the level mover and the camera turns to
        // level 2.
        Assert.Equal(2, Game.Find("Main Camera").GetComponent<CameraMove>().level);
    }

    [Fact]
    public void ControllerRemovesTheUndergroundWall()
    {
        Game.Level();
        Game.Put("Scrooge", 372, 5);
        Game.Run(30, "d");
        // As with the key wall, Scrooge is stopped at 379; here the controller removes the wall's
        // object rather than turning off its collider.
        Assert.Equal(379, Game.Position("Scrooge").x);
        string printed = Game.Printed(() => { Game.Put("Scrooge", 360, 25); Game.Run(2); });
        Assert.Equal("Key get!", printed.Trim());
        Assert.Null(Game.Find("Controller"));
        Assert.Null(Game.Find("UndergroundWall"));
        Game.Put("Scrooge", 372, 5);
        Game.Run(30, "d");
        Assert.True(Game.Position("Scrooge").x > 385);
    }

    [Fact]
    public void PlatformKeyShowsBothPlatformsAndMakesThemSolid()
    {
        Game.Level();
        Game.Put("Scrooge", 400, 5);
        Game.Run(10, "d");
        Assert.Null(Game.Find("Platform Key"));
        foreach (string name in new[] { "Platform A", "Platform B" })
        {
            Assert.True(Game.Find(name).renderer.enabled);
            Assert.True(Game.Find(name).collider.enabled);
        }
        Game.Put("Scrooge", 422, 10);
        Game.Run(30, "d");
        // Put above the gap at 422, Scrooge ends standing at y 5 past 435 with no life lost;
        // FallingIntoTheDeathZoneRespawns shows the same spot without the platforms costs a life.
        Assert.Equal(5, Game.Position("Scrooge").y);
        Assert.True(Game.Position("Scrooge").x > 435);
        Assert.Equal(3, Scrooge.lives);
    }

    [Fact]
    public void ChestOpenedByALaunchedStoneDropsItsItemUpwardAndItLands()
    {
        Game.Level();
        // 150 frames right bring Scrooge beside the two stones; x then swings the upper one, which
        // opens the chest and is hidden.
        Game.Run(150, "d");
        Game.Run(1, "x");
        Game.Run(3);
        Assert.Null(Game.Find("Chest"));
        Assert.False(Game.Find("Upper Stone").renderer.enabled);
        // The gem first rises above 10, then settles at (110, 3, 0).
        Assert.True(Game.Peak("Chest Gem", 20) > 10);
        Assert.Equal(new Vector3(110, 3, 0), Game.Position("Chest Gem"));
    }

    [Fact]
    public void MovingPlatformTurnsAtEachBoundAndCarriesScrooge()
    {
        Game.Level();
        (float least, float most) = Game.Span("Moving Platform", 100, p => p.x);
        Assert.InRange(least, 466, 468);
        Assert.InRange(most, 482, 484);
        Game.Put("Scrooge", Game.Position("Moving Platform").x, 5);
        Game.Run(2);
        float from = Game.Position("Scrooge").x;
        float platform = Game.Position("Moving Platform").x;
        Game.Run(5);
        // Over five frames Scrooge's x changes by the platform's own change within 0.01, while his
        // y stays on top at 5.
        Assert.Equal(Game.Position("Moving Platform").x - platform, Game.Position("Scrooge").x - from, 0.01);
        Assert.Equal(5, Game.Position("Scrooge").y);
    }

    [Fact]
    public void SquidTurnsAtEachBound()
    {
        Game.Level();
        (float least, float most) = Game.Span("Squid", 200, p => p.y);
        Assert.InRange(least, 6.5f, 8);
        Assert.InRange(most, 40, 41.5f);
    }

    [Fact]
    public void ALaunchedStoneHidesTheSquidWhichComesBackOffCamera()
    {
        Game.Level();
        Game.Run(150, "d");
        Game.Run(1, "x");
        Game.Run(2, "d");
        SquidManager squid = Game.Get<SquidManager>("Squid");
        // Waits until the squid is moving upward and above y 15 before the second swing.
        Game.RunUntil(() => squid.speed > 0 && Game.Position("Squid").y > 15);
        Game.Run(1, "x");
        Game.Run(60);
        Assert.False(Game.Find("Squid").renderer.enabled);
        Assert.False(Game.Find("Squid").collider.enabled);
        Game.Put("Scrooge", 206, 5);
        Game.Run(3);
        Assert.True(Game.Find("Squid").renderer.enabled);
        Assert.True(Game.Find("Squid").collider.enabled);
    }

    [Fact]
    public void ALaunchedStoneGoesBackToItsSpotHiddenAndShowsWhenTheSpotIsOffCamera()
    {
        Game.Level();
        Game.Run(150, "d");
        Game.Run(1, "x");
        StoneStrike stone = Game.Get<StoneStrike>("Upper Stone");
        // When invis equals maxInvis the stone is already back at (100, 12, 0); 20 more frames
        // with that spot on camera leave it hidden.
        Game.RunUntil(() => stone.invis == stone.maxInvis);
        Assert.Equal(new Vector3(100, 12, 0), Game.Position("Upper Stone"));
        Game.Run(20);
        Assert.False(Game.Find("Upper Stone").renderer.enabled);
        // Moving Scrooge to 206 turns the camera to level 2, which takes the spot off camera;
        // three frames later the stone shows again at its spot.
        Game.Put("Scrooge", 206, 5);
        Game.Run(3);
        Assert.True(Game.Find("Upper Stone").renderer.enabled);
        Assert.Equal(new Vector3(100, 12, 0), Game.Position("Upper Stone"));
    }

    [Fact]
    public void LevelMoverMovesScroogeAndTheCameraAndTheListenerFollows()
    {
        Game.Level();
        Game.Put("Scrooge", 206, 5);
        Game.Run(2);
        Assert.Equal(new Vector3(312, 5, 0), Game.Position("Scrooge"));
        Assert.Equal(2, Game.Get<CameraMove>("Main Camera").level);
        Assert.Equal(new Vector3(410, 50, -10), Game.Position("Main Camera"));
        // The listener takes the camera's position one frame later, so it is checked after one
        // more frame.
        Game.Run(1);
        Assert.Equal(new Vector3(410, 50, -10), Game.Position("Audio Listener"));
    }

    [Fact]
    public void FinalItemLoadsTheEndScreen()
    {
        Game.Level();
        // From 490, twenty frames right reach the final item, which loads _Scene_2.
        Game.Put("Scrooge", 490, 5);
        Game.Run(20, "d");
        Assert.Equal("_Scene_2", Host.loadedLevel);
    }
}
