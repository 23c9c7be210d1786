// The jobs of the game, played through the console player's scenes, lines and frames.
// One class, so one test at a time: Main.money and PlayerPrefs are static.
using System;
using System.IO;
using System.Linq;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Buying each of these once costs exactly everyHelperCost, 5259.
    /// </summary>
    static readonly string[] everyHelper = { "Main.mish", "Main.tigrkip", "Main.ButtonVirus", "Main.ButtonVirus1", "Main.ButtonAnonymos", "Main.BuyZombi" };
    const float everyHelperCost = 100 + 300 + 550 + 800 + 1500 + 2009;

    /// <summary>
    /// Holds everything printed, since Debug.Log writes to the console.
    /// </summary>
    readonly StringWriter seen = new StringWriter();

    /// <summary>
    /// xUnit makes a new instance for each test, so every test redirects the console again and
    /// deletes the prefs file, so that Player's constructor loads nothing from an earlier test.
    /// </summary>
    public GameTests()
    {
        Console.SetOut(seen);
        File.Delete("PlayerPrefs.txt");
    }

    /// <summary>
    /// The Menu scene is built and started first, and then Game is loaded directly, skipping
    /// Loading.
    /// </summary>
    static Player Game()
    {
        var player = new Player();
        player.Load("Game");
        return player;
    }

    // Plays the lines and returns what they printed.
    string[] Play(Player player, params string[] lines)
    {
        // Clearing first makes the result hold only these lines' output; splitting leaves an empty
        // last entry after the final newline.
        seen.GetStringBuilder().Clear();
        foreach (var line in lines)
            player.Do(line);
        return seen.ToString().Split(Environment.NewLine);
    }

    /// <summary>
    /// Reads the text of Main's public Text field with the given name, as the Helpers rows name it.
    /// </summary>
    static string Shown(Main main, string text) => ((Text)typeof(Main).GetField(text).GetValue(main)).text;

    [Fact]
    public void Menu_loads_Loading_which_loads_Game_at_100()
    {
        // Building the Menu scene runs its Start, which sets the resolution.
        var player = new Player();
        Assert.Contains("Screen 720x1280 full screen", seen.ToString());
        player.Do("Gogame.game");
        Assert.Equal("Loading", player.scene);
        var slider = player.Get<Loading>().GetComponent<Slider>();
        // At most 2000 frames, 40 s of game time; the scene may leave Loading only on a frame that
        // began with the slider at 100.
        for (var frame = 0; frame < 2000 && player.scene == "Loading"; frame++)
        {
            var before = slider.value;
            player.Do("wait 0.02");
            Assert.True(player.scene == "Loading" || before == 100, "left Loading at " + before);
        }
        Assert.Equal("Game", player.scene);
    }

    [Fact]
    public void Clicking_mines_a_bitcoin()
    {
        var player = Game();
        Play(player, "Main.main1", "Main.main1");
        Assert.Equal("2", player.Get<Main>().Bitcoin.text);
    }

    /// <summary>
    /// Each row gives the buy line, the price, the name of Main's count field, its text after one
    /// buy and the money earned over 6 s, that is 300 frames.
    /// </summary>
    public static TheoryData<string, float, string, string, float> Helpers => new TheoryData<string, float, string, string, float>
    {
        { "Main.mish", 100, "vishi", "1x", 6 },
        { "Main.tigrkip", 300, "kotik", "1x", 9 },
        { "Main.ButtonVirus", 550, "virusu", "1x", 15 },
        { "Main.ButtonVirus1", 800, "virusu1", "1x", 30 },
        { "Main.ButtonAnonymos", 1500, "anonu", "1x", 26 },
        { "Main.BuyZombi", 2009, "zomb", "x1", 192 },
    };

    [Theory, MemberData(nameof(Helpers))]
    public void A_helper_bought_earns_over_time(string buy, float cost, string count, string one, float earnedIn6s)
    {
        var player = Game();
        // Exactly the price, so the buy goes through and leaves 0.
        Main.money = cost;
        Play(player, buy);
        var money = Main.money;
        Play(player, "wait 6");
        // Measured from after the buy, so the price does not count against the earnings.
        Assert.Equal(earnedIn6s, Main.money - money);
        Assert.Equal(one, Shown(player.Get<Main>(), count));
    }

    [Theory, MemberData(nameof(Helpers))]
    public void A_helper_is_refused_while_money_is_short_and_capped_at_10(string buy, float cost, string count, string one, float _)
    {
        var player = Game();
        Main.money = cost - 1;
        Play(player, buy);
        Assert.Equal(cost - 1, Main.money);
        // "1x" becomes "0x" here and "10x" below; "x1" becomes "x0" and "x10".
        Assert.Equal(one.Replace("1", "0"), Shown(player.Get<Main>(), count));
        // Enough for 11 buys, so only the cap of 10 can stop the eleventh.
        Main.money = cost * 11;
        Play(player, Enumerable.Repeat(buy, 11).ToArray());
        Assert.Equal(one.Replace("1", "10"), Shown(player.Get<Main>(), count));
    }

    [Fact]
    public void Progress_is_saved_on_quit_and_restored_on_the_next_run()
    {
        var player = Game();
        Play(player, "Main.main1", "Main.main1", "Main.main1");
        // The quit must print the line "ne" and write the prefs file that the next Player reads.
        player.Quit();
        Assert.Contains("ne", seen.ToString().Split(Environment.NewLine));
        player = Game();
        var main = player.Get<Main>();
        Play(player, "Main.Butt");
        // The three clicks from the run before show again once Butt is pressed.
        Assert.Equal("3", main.Bitcoin.text);
        Assert.False(main.goo.activeSelf);
    }

    [Fact]
    public void Butt_restarts_the_income_of_every_helper_restored()
    {
        var player = Game();
        Main.money = everyHelperCost;
        Play(player, everyHelper);
        player.Quit();
        player = Game();
        Play(player, "Main.Butt");
        var money = Main.money;
        Play(player, "wait 6");
        // 278, the sum of the earnedIn6s column, so each restored helper earns again.
        Assert.Equal(6 + 9 + 15 + 30 + 26 + 192, Main.money - money);
    }

    [Fact]
    public void Reset_sets_money_and_every_count_back_to_0_for_the_next_run()
    {
        var player = Game();
        Main.money = everyHelperCost;
        // The reset comes after the buys, and the run ends with it, as the assert checks.
        Play(player, everyHelper.Append("Main.resett").ToArray());
        Assert.True(player.quit);
        player = Game();
        var main = player.Get<Main>();
        // After the reset, 6 s pass and nothing is earned.
        Play(player, "Main.Butt", "wait 6");
        Assert.Equal(0, Main.money);
        Assert.Equal(new[] { "Mouse0", "Cat0", "0x", "0x", "0x", "x0" },
            new[] { main.mishk.text, main.tigr.text, main.virusu.text, main.virusu1.text, main.anonu.text, main.zomb.text });
    }

    [Fact]
    public void Offers_show_while_not_taken_and_pay_once()
    {
        var player = Game();
        var main = player.Get<Main>();
        Main.money = 299;
        // One under the 300 needed: pressing but still shows vzlov, and rewar stays hidden.
        Play(player, "wait 0.02", "Main.but");
        Assert.True(main.vzlov.activeSelf);
        Assert.False(main.rewar.activeSelf);
        Main.money = 300;
        // At 300, buttonday pays 1000 once, giving 1300.
        Play(player, "Main.buttonday", "Main.but");
        Assert.Equal(1300, Main.money);
        Assert.False(main.vzlov.activeSelf);
        Assert.True(main.okee.activeSelf && main.gar.activeSelf);
        Assert.True(main.rewar.activeSelf);
        // One second later pop has paid 30, giving 1330, and rewar is hidden.
        Play(player, "Main.pop", "wait 1");
        Assert.Equal(1330, Main.money);
        Assert.False(main.rewar.activeSelf);
        Assert.True(main.okу.activeSelf);
    }

    [Fact]
    public void Two_Anonymous_open_the_hacking_job_and_the_code_lock_takes_only_2459()
    {
        var player = Game();
        var main = player.Get<Main>();
        Main.money = 3000;
        Play(player, "Main.ButtonAnonymos");
        Assert.False(main.complete_vzlomjop.activeSelf);
        Play(player, "Main.ButtonAnonymos");
        Assert.True(main.complete_vzlomjop.activeSelf);
        var money = Main.money;
        // Finishing the job pays 450 and opens the code lock.
        Play(player, "Main.jopavzlomana");
        Assert.Equal(money + 450, Main.money);
        Assert.True(main.cifr.activeSelf);
        Assert.False(main.complete_vzlomjop.activeSelf);
        var codeLock = player.Get<Fuckthis>();
        // Typing into the InputField is checked on the frame that follows; only 2459 clears gar.
        Play(player, "Fuckthis.iaf = 1234");
        Assert.True(codeLock.gar);
        Play(player, "Fuckthis.iaf = 2459");
        Assert.False(codeLock.gar);
    }

    [Fact]
    public void Petya_shows_with_money_and_is_paid_off_or_cleared_by_the_antivirus()
    {
        var player = Game();
        var main = player.Get<Main>();
        Main.money = 1000;
        var lines = Play(player, "wait 0.02");
        // At most 50000 frames, 1000 s of game time; lines keeps the output of the frame on which
        // petya showed.
        for (var frame = 0; frame < 50000 && !main.petya.activeSelf; frame++)
            lines = Play(player, "wait 0.02");
        Assert.Contains("Main.ek ду = 1", lines);
        Main.money = 300;
        Play(player, "Main.Bjopraz");
        Assert.Equal(0, Main.money);
        Assert.Equal(0, main.ek.GetInteger("ду"));
        // After 60 s, vilcvglas shows tirum, which is still shown after 59 s and gone after 61 s;
        // pressed again, it is still shown 30 s later.
        Play(player, "wait 60");
        Assert.Contains("Main.tirum shown", Play(player, "Main.vilcvglas"));
        Play(player, "wait 59");
        Assert.True(main.tirum.activeSelf);
        Play(player, "wait 2");
        Assert.False(main.tirum.activeSelf);
        Play(player, "Main.vilcvglas", "wait 30");
        Assert.True(main.tirum.activeSelf);
    }

    /// <summary>
    /// Each row plays its '|'-separated lines in a new game; every string that follows must be
    /// printed as a whole line.
    /// </summary>
    [Theory]
    [InlineData("Main.Event", "Main.an je = 1")]
    [InlineData("Main.EventClose", "Main.an je = 2")]
    [InlineData("Main.buttoneven", "Main.okee shown")]
    [InlineData("Main.jopavzlomana1", "Main.cifr shown")]
    [InlineData("Main.ButtonPersons1", "Main.personsotkr shown", "Main.Animati pe = 1")]
    [InlineData("Main.ButtonPersons1|Main.ButtonPersons", "Main.personsotkr hidden", "Main.Animati pe = 2")]
    [InlineData("Main.safee", "Main.safe shown", "Main.perex hidden")]
    [InlineData("Main.safee|Main.jesushelp", "Main.safe hidden", "Main.perex shown")]
    [InlineData("Main.exitgame", "Main.exit shown")]
    [InlineData("Main.exitgame|Main.no", "Main.exit hidden")]
    [InlineData("Main.yes", "ne")]
    [InlineData("shop.Shopik", "shop.shop_panel shown")]
    [InlineData("Minecraft_store.Click", "Minecraft_store.magaz_min shown")]
    [InlineData("Minecraft_store.Click|Minecraft_store.Click_two", "Minecraft_store.magaz_min hidden")]
    [InlineData("magazinchik.rac", "magazinchik.magaz shown", "magazinchik.kek f = 1")]
    [InlineData("zakrit.zakritdarknet", "zakrit.kek f = 2")]
    [InlineData("settings.vkl", "settings.setting shown", "settings.set ккккк = 1")]
    [InlineData("settings.otkl", "settings.set ккккк = 2")]
    [InlineData("settings.slid = 0.3", "settings.aud volume 0.3")]
    [InlineData("settings.theme_red", "settings.texx color RGBA(1, 0, 0, 1)")]
    [InlineData("settings.theme_green", "settings.texx color RGBA(0, 1, 0, 1)")]
    [InlineData("settings.theme_dark", "settings.texx color RGBA(0.1, 0.1, 0.1, 1)")]
    public void Buttons_open_close_and_set(string lines, params string[] shown)
    {
        var printed = Play(Game(), lines.Split('|'));
        Assert.All(shown, line => Assert.Contains(line, printed));
    }

    [Fact]
    public void The_banner_shows_and_a_rewarded_video_every_90_s_gives_50()
    {
        var player = Game();
        // The banner line was printed while the Game scene was built and started.
        Assert.Contains("banner bannerPlacement shown", seen.ToString());
        // 90 s is 4500 frames, enough for one rewarded video.
        Assert.Contains("ad rewardedVideo played", Play(player, "wait 90"));
        Assert.Equal(50, Main.money);
    }
}
