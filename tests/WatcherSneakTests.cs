/*
 * Checks the mod's camouflage and options behaviour through the path the game uses. The plug-in is
 * enabled and OnModsInit is fired once, and every test shares the options that this registers.
 * Update writes all three settings before making one CamoUpdate call on a new player with a limit
 * of 10, so no test depends on values another test left behind.
 */
using System.Reflection;
using Menu.Remix.MixedUI;
using WatcherSneakMeter;
using Xunit;

// The hook events are static, as in the game: the plug-in is loaded once a run.
public class WatcherSneakTests
{
    /// <summary>
    /// A static initializer runs once for the class, so the hooks are added only once in a run.
    /// </summary>
    static readonly OptionInterface Options = Load();

    static OptionInterface Load()
    {
        var plugin = new WatcherSneakMain();
        typeof(WatcherSneakMain).GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
        new RainWorld().OnModsInit();
        return MachineConnector.registeredOIs["SyriRo.WatcherSneakMeter"];
    }

    static Player Update(bool camo, float charge, float duration = 1, float speed = 1, bool instant = false)
    {
        Options.config["DurationMultiplier"].BoxedValue = duration;
        Options.config["RechargeSpeedMultipler"].BoxedValue = speed;
        Options.config["InstantRecharge"].BoxedValue = instant;
        var player = new Player { isCamo = camo, camoCharge = charge, usableCamoLimit = 10 };
        player.CamoUpdate();
        return player;
    }

    [Fact]
    public void RepeatModsInitHooksOnce()
    {
        // Load has already fired OnModsInit, so this is a second call. One update from 5 with a
        // duration of 2 must still add only 1/2.
        new RainWorld().OnModsInit();
        Assert.Equal(5.5f, Update(true, 5, duration: 2).camoCharge);
    }

    [Fact]
    public void CamouflageAddsOneOverDurationUpToTheLimitUntilItEnds()
    {
        Assert.Equal(1.25f, Update(true, 0, duration: 4).camoCharge);
        // Adding 1/0.5 = 2 to 9.5 would give 11.5, but the result stops at the limit of 10.
        Assert.Equal(10f, Update(true, 9.5f, duration: 0.5f).camoCharge);
        // A charge of 12 is past the limit of 10, so camouflage ends and the charge stays at 12.
        var ended = Update(true, 12);
        Assert.False(ended.isCamo);
        Assert.Equal(12f, ended.camoCharge);
    }

    [Fact]
    public void RechargeLowersChargeBySpeedDownToZeroOrAtOnce()
    {
        Assert.Equal(3f, Update(false, 5, speed: 2).camoCharge);
        // Subtracting 2 from 1 would go below zero, so the charge stops at 0.
        Assert.Equal(0f, Update(false, 1, speed: 2).camoCharge);
        // With instant recharge, the charge drops from 5 to 0 in one update even at a speed of
        // 0.1.
        Assert.Equal(0f, Update(false, 5, speed: 0.1f, instant: true).camoCharge);
    }

    [Fact]
    public void InitializeLaysOutTheOptionsTabBoundToTheSettings()
    {
        Options.Initialize();
        var tab = Assert.Single(Options.Tabs);
        Assert.Equal("Options", tab.name);
        // There are eight items, each 30 below the one before, starting at 550.
        Assert.Equal(new[] { 550f, 520, 490, 460, 430, 400, 370, 340 }, tab.items.ConvertAll(e => e.pos.y));
        Assert.Same(Options.config["RechargeSpeedMultipler"], ((OpUpdown)tab.items[3]).cfgEntry);
        Assert.Same(Options.config["DurationMultiplier"], ((OpUpdown)tab.items[5]).cfgEntry);
        Assert.Same(Options.config["InstantRecharge"], ((OpCheckBox)tab.items[7]).cfgEntry);
    }
}
