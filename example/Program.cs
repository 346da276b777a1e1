// Does the host's part: BepInEx, Unity, the game and its Remix options menu.
using System;
using System.Reflection;
using BepInEx;
using Menu.Remix.MixedUI;
using WatcherSneakMeter;

// Runs the mod outside the game. It creates the plug-in and calls its non-public OnEnable by
// reflection, then fires OnModsInit so the options get registered under the plug-in's GUID.
// Command-line arguments set the settings, the options tab is printed, and a camouflaged player is
// updated until camouflage ends and then until the charge is empty.
var plugin = new WatcherSneakMain();
var info = plugin.GetType().GetCustomAttribute<BepInPlugin>();
Console.WriteLine($"{info.Name} {info.Version}");
plugin.GetType().GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
new RainWorld().OnModsInit();

var options = MachineConnector.registeredOIs[info.GUID];
string[] keys = ["DurationMultiplier", "RechargeSpeedMultipler", "InstantRecharge"];
// Arguments fill the keys in order. Each one arrives as a string, and the BoxedValue setter
// converts it to the entry's type.
for (int i = 0; i < args.Length; i++) options.config[keys[i]].BoxedValue = args[i];
options.Initialize();
foreach (var e in options.Tabs[0].items)
    Console.WriteLine($"{e.GetType().Name} ({e.pos.x}, {e.pos.y}) {(e is UIconfig c ? c.cfgEntry.BoxedValue : ((OpLabel)e).text)}");

var player = new Player { isCamo = true, usableCamoLimit = 10 };
int updates;
for (updates = 0; player.isCamo; updates++) player.CamoUpdate();
Console.WriteLine($"Camouflage lasted {updates} updates, charge {player.camoCharge}");
// Camouflage is off by now, and the game's own update leaves the charge alone when not
// camouflaged, so only the mod's hook can lower it.
for (updates = 0; player.camoCharge > 0; updates++) player.CamoUpdate();
Console.WriteLine($"Recharge took {updates} updates");
