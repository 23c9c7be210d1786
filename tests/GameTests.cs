// The jobs of the game, played through the console player's scenes, lines and frames.
// One class, so one test at a time: Main.money and PlayerPrefs are static.
using System;
using System.IO;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    readonly StringWriter seen = new StringWriter();

    public GameTests()
    {
        Console.SetOut(seen);
        File.Delete("PlayerPrefs.txt");
    }

    [Fact]
    public void Menu_loads_Loading_which_loads_Game_at_100()
    {
        var player = new Player();
        Assert.Contains("Screen 720x1280 full screen", seen.ToString());
        player.Do("Gogame.game");
        Assert.Equal("Loading", player.scene);
        var slider = player.Get<Loading>().GetComponent<Slider>();
        for (var frame = 0; frame < 2000 && player.scene == "Loading"; frame++)
        {
            var before = slider.value;
            player.Do("wait 0.02");
            Assert.True(player.scene == "Loading" || before == 100, "left Loading at " + before);
        }
        Assert.Equal("Game", player.scene);
    }
}
