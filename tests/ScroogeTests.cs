/*
 * Checks Scrooge's moves in _Scene_1: walking, jumping, pogo, charge, melee, climbing, harm,
 * death, timeout and god mode. Each test starts from Game.Level with Scrooge standing at y 5,
 * drives him with held keys and Game.Put, and asserts on positions, Player fields and what other
 * objects do. A keyless Run(1) before a key is held again lets go of every key for a frame.
 */
using UnityEngine;
using Xunit;

public class ScroogeTests
{
    static Player Scrooge { get { return Game.Scrooge; } }
    static PH_Obj Physics { get { return Game.Get<PH_Obj>("Scrooge"); } }

    [Fact]
    public void GravityLandsObjectsAndBlocksStopThem()
    {
        Game.Level();
        // The key has fallen and landed at (175, 22, 0); twenty frames left stop Scrooge against
        // the wall at x 3.
        Assert.Equal(new Vector3(175, 22, 0), Game.Position("Key"));
        Assert.Equal(5, Game.Position("Scrooge").y);
        Game.Run(20, "a");
        Assert.Equal(3, Game.Position("Scrooge").x);
        Game.Put("Scrooge", 175, 5);
        // At x 175 something above stops a held jump below 13, where an open jump passes 30.
        Assert.True(Game.Peak("Scrooge", 40, "z") < 13);
        Assert.Equal(5, Game.Position("Scrooge").y);
    }

    [Fact]
    public void WalkMovesAtSpeedFacingTheWay()
    {
        Game.Level();
        Game.Run(2, "d");
        Game.Run(10, "d");
        Assert.Equal(16, Game.Position("Scrooge").x, 0.01);
        Assert.Equal("right", Game.Find("Scrooge").renderer.material.name);
        Game.Run(2, "left");
        float x = Game.Position("Scrooge").x;
        Game.Run(10, "left");
        // Walking left gives the speed: 6 units in 10 frames, 0.6 a frame; the material's name
        // shows which way he faces.
        Assert.Equal(x - 6, Game.Position("Scrooge").x, 0.01);
        Assert.Equal("left", Game.Find("Scrooge").renderer.material.name);
    }

    [Fact]
    public void JumpRisesAndLandsAndLettingGoCutsIt()
    {
        Game.Level();
        float full = Game.Peak("Scrooge", 60, "z");
        Assert.True(full > 30);
        Assert.Equal(5, Game.Position("Scrooge").y);
        Game.Run(1);
        Game.Run(5, ",");
        float cut = Game.Peak("Scrooge", 60);
        // After five frames of comma and then none, the peak stays under 15, against more than 30
        // for a held jump, so letting go early cuts it.
        Assert.True(cut < 15);
        Assert.Equal(5, Game.Position("Scrooge").y);
    }

    [Fact]
    public void NoJumpInTheAir()
    {
        Game.Level();
        // After 22 frames of z Scrooge is still in the air; pressing z again there starts no
        // second jump, so the peak stays below 35.
        Game.Run(22, "z");
        Game.Run(1);
        float peak = Game.Peak("Scrooge", 60, "z");
        Assert.True(peak < 35);
        Assert.Equal(5, Game.Position("Scrooge").y);
    }

    [Fact]
    public void PogoOntoAStoneHidesItAndBounces()
    {
        Game.Level();
        Game.Put("Scrooge", 100, 30);
        Game.Run(1);
        // Dropped from 30 with x and s held, Scrooge lands on the upper stone, which loses
        // renderer and collider, and he bounces above his start.
        float peak = Game.Peak("Scrooge", 30, "x", "s");
        Assert.False(Game.Find("Upper Stone").renderer.enabled);
        Assert.False(Game.Find("Upper Stone").collider.enabled);
        Assert.True(peak > 30);
    }

    [Fact]
    public void PogoOntoASquidHidesItAndCostsNoHealth()
    {
        Game.Level();
        Game.Put("Scrooge", 140, 55);
        Game.Run(30, "x", "s");
        Assert.False(Game.Find("Squid").renderer.enabled);
        Assert.Equal(3, Scrooge.health);
    }

    [Fact]
    public void PogoOntoTheChestOpensIt()
    {
        Game.Level();
        Game.Put("Scrooge", 110, 30);
        Game.Run(1);
        Game.Run(30, "x", "s");
        Assert.Null(Game.Find("Chest"));
        // Exactly one Chest Gem exists, so the chest drops its item once.
        Assert.Single(Host.objects, o => o.name == "Chest Gem");
    }

    [Fact]
    public void NoPogoOnTheGround()
    {
        Game.Level();
        Game.Run(10, "x", "s");
        Assert.False(Scrooge.pogo);
        Assert.Equal(5, Game.Position("Scrooge").y);
    }

    [Fact]
    public void ChargeDashesAtThreeTimesSpeedAndSwingsTheStoneItStopsAt()
    {
        Game.Level();
        Game.Run(12, "x", "d");
        // The dash puts Scrooge at 28 after 12 frames and stops him at 93 against the stone, which
        // takes x velocity 50.
        Assert.Equal(28, Game.Position("Scrooge").x, 0.01);
        Game.Run(40, "x", "d");
        Assert.Equal(93, Game.Position("Scrooge").x, 0.01);
        Assert.Equal(50, Game.Get<PH_Obj>("Stone").vel.x);
        Assert.True(Scrooge.chargeFrames <= 0);
    }

    [Fact]
    public void ChargeStopsAtAWallAndWaitsForTheRecharge()
    {
        Game.Level();
        // Charging left ends at the wall at x 3 with chargeFrames spent; a new charge two frames
        // later does not start, so charge is not 1.
        Game.Run(10, "x", "a");
        Assert.Equal(3, Game.Position("Scrooge").x);
        Assert.True(Scrooge.chargeFrames <= 0);
        Game.Run(1);
        Game.Run(2, "x", "d");
        Assert.NotEqual(1, Scrooge.charge);
        Assert.True(Scrooge.chargeFrames <= 0);
    }

    [Fact]
    public void ChargeOpensTheChestAndHidesTheSquid()
    {
        Game.Level();
        Game.Put("Scrooge", 125, 5);
        // From 125 a left charge reaches the chest; later a right charge at the squid's height
        // hides the squid at no health cost.
        Game.Run(10, "x", "a");
        Assert.Null(Game.Find("Chest"));
        Game.Run(20);
        Game.Put("Scrooge", 128, Game.Position("Squid").y);
        Game.Run(10, "x", "d");
        Assert.False(Game.Find("Squid").renderer.enabled);
        Assert.Equal(3, Scrooge.health);
    }

    [Fact]
    public void MeleeSwingsTheUpperOfTwoStones()
    {
        Game.Level();
        Game.Run(150, "d");
        Game.Run(1, "x");
        Game.Run(1);
        // One frame after the swing only the upper stone moves, at (50, 50, 0).
        Assert.Equal(new Vector3(50, 50, 0), Game.Get<PH_Obj>("Upper Stone").vel);
        Assert.Equal(Vector3.zero, Game.Get<PH_Obj>("Stone").vel);
    }

    [Fact]
    public void ClimbUpHoldDownJumpOffAndLeave()
    {
        Game.Level();
        Game.Put("Scrooge", 69, 5);
        // Holding z and w at x 69 starts a climb and sets x to 70.
        Game.Run(25, "z", "w");
        Assert.True(Scrooge.climbing);
        Assert.Equal(70, Game.Position("Scrooge").x);
        float y = Game.Position("Scrooge").y;
        Game.Run(10, "w");
        // Holding w climbs one unit a frame: 10 frames, 10 units.
        Assert.Equal(y + 10, Game.Position("Scrooge").y, 0.01);
        Game.Run(2);
        y = Game.Position("Scrooge").y;
        Game.Run(10);
        // With no keys he keeps his height; s then takes him down, and z leaves the climb so he
        // falls back to 5.
        Assert.Equal(y, Game.Position("Scrooge").y);
        Game.Run(8, "s");
        Assert.True(Game.Position("Scrooge").y < y - 3);
        Game.Run(1, "z");
        Assert.False(Scrooge.climbing);
        Game.Run(40);
        Assert.Equal(5, Game.Position("Scrooge").y);
        Game.Run(1);
        Game.Run(20, "z", "w");
        Assert.True(Scrooge.climbing);
        // Climbing down with s to the ground ends the climb at y 5.
        Game.Run(40, "s");
        Assert.False(Scrooge.climbing);
        Assert.Equal(5, Game.Position("Scrooge").y);
    }

    [Fact]
    public void HarmCostsHealthKnocksBackAndTheInvincibilityFramesStopASecondHit()
    {
        Game.Level();
        Game.Put("Scrooge", 330, 5);
        // Walking right from 330 into harm drops health to 2; one frame later he is knocked back
        // to 314 and blinking, and a second touch at 334 within five frames costs nothing.
        Game.RunUntil(() => Scrooge.health == 2, "d");
        Game.Run(1);
        Assert.Equal(314, Game.Position("Scrooge").x, 0.01);
        Assert.False(Game.Find("Scrooge").renderer.enabled);
        Game.Put("Scrooge", 334, 5);
        Game.Run(5);
        Assert.Equal(2, Scrooge.health);
    }

    [Fact]
    public void DeathRespawnsWithALifeLessAndFullHealthTimeAndCamera()
    {
        Game.Level();
        Game.Put("Scrooge", 330, 5);
        // Camera level, time and health are set by hand so the respawn has each to reset: position
        // (10, 5, 0), health 3, time 600, camera x 100.
        Game.Find("Main Camera").GetComponent<CameraMove>().level = 2;
        Game.Get<TimeScript>("Time").time = 100;
        Scrooge.health = 1;
        Game.RunUntil(() => Scrooge.lives == 2, "d");
        Assert.Equal(new Vector3(10, 5, 0), Game.Position("Scrooge"));
        Assert.Equal(2, Scrooge.lives);
        Assert.Equal(3, Scrooge.health);
        Assert.Equal(600, Game.Get<TimeScript>("Time").time);
        Assert.Equal(100, Game.Position("Main Camera").x);
    }

    [Fact]
    public void DeathWithNoLivesLeftReloadsTheLevel()
    {
        Game.Level();
        Player old = Scrooge;
        old.lives = 0;
        old.health = 1;
        Game.Put("Scrooge", 330, 5);
        // The reload replaces the Player, so the wait ends when the property gives a new object;
        // one frame later its lives and the HUD read 3.
        Game.RunUntil(() => Scrooge != old, "d");
        Assert.Equal("_Scene_1", Host.loadedLevel);
        Game.Run(1);
        Assert.Equal(3, Scrooge.lives);
        Assert.Equal("P: 3", Game.Text("Lives"));
    }

    [Fact]
    public void GodModeTogglesAndNothingHarms()
    {
        Game.Level();
        Game.Run(1, "g");
        Assert.True(Scrooge.GMode);
        Game.Put("Scrooge", 320, 5);
        // In god mode, 60 frames walking right from 320 cost no health.
        Game.Run(60, "d");
        Assert.Equal(3, Scrooge.health);
        Game.Run(1);
        Game.Run(1, "g");
        Assert.False(Scrooge.GMode);
    }

    [Fact]
    public void TimeOutRespawnsAndRestartsTheTimer()
    {
        Game.Level();
        Game.Get<TimeScript>("Time").time = 0;
        // With the time at 0, 51 frames reach the timer's next tick, which costs a life, sends
        // Scrooge to x 10 and sets the time back to 600.
        Game.Run(51);
        Assert.Equal(2, Scrooge.lives);
        Assert.Equal(10, Game.Position("Scrooge").x);
        Assert.Equal(600, Game.Get<TimeScript>("Time").time);
    }

    [Fact]
    public void FallingIntoTheDeathZoneRespawns()
    {
        Game.Level();
        Game.Put("Scrooge", 430, 5);
        // From 430, with the platforms not yet shown, Scrooge falls into the death zone and loses
        // a life.
        Game.Run(30);
        Assert.Equal(2, Scrooge.lives);
        Assert.Equal(new Vector3(10, 5, 0), Game.Position("Scrooge"));
    }
}
