/*
 * Checks the menu's keys, where o reloads _Scene_0 and n loads _Scene_1, and the HUD texts that
 * _Scene_1 shows.
 */
using Xunit;
using UnityEngine;

public class MenuAndHudTests
{
    [Fact]
    public void MenuLoadsTheLevelWithNAndItselfWithO()
    {
        Game.Load("_Scene_0");
        Game.Run(1, "o");
        Assert.Equal("_Scene_0", Host.loadedLevel);
        Assert.NotNull(Game.Find("Menu"));
        Game.Run(1, "n");
        Assert.Equal("_Scene_1", Host.loadedLevel);
        Assert.NotNull(Game.Find("Scrooge"));
    }

    [Fact]
    public void HudShowsLivesScoreHealthAndCountsTimeDown()
    {
        Game.Load("_Scene_1");
        Game.Run(50);
        Assert.Equal("P: 3", Game.Text("Lives"));
        Assert.Equal("Score: 0", Game.Text("Score"));
        Assert.Equal("Health: 3", Game.Text("Health"));
        Assert.Equal("Time: 600", Game.Text("Time"));
        Game.Run(1);
        Assert.Equal("Time: 599", Game.Text("Time"));
        // The timer shows 599 on frame 51 and 598 after 51 more, so one tick takes 51 frames.
        Game.Run(51);
        Assert.Equal("Time: 598", Game.Text("Time"));
    }
}
