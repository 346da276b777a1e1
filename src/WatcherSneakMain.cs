/*
 * Registers the plugin and builds its options in the constructor. During the game's mod
 * initialization, it applies the camouflage hook and registers the options menu.
 */
using System;
using BepInEx;
using Menu.Remix.MixedUI;

namespace WatcherSneakMeter;

[BepInPlugin("SyriRo.WatcherSneakMeter","Watcher Sneak Meter","1.0.0")]
public class WatcherSneakMain : BaseUnityPlugin
{
    private WatcherSneakOptions Options;
    
    private bool IsInit;

    public WatcherSneakMain()
    {
        try
        {
            Options = new WatcherSneakOptions(this,Logger);
        }catch(Exception e)
        {
            Logger.LogError(e);
        }
    }

    private void OnEnable()
    {
        On.RainWorld.OnModsInit += RainWorldOnOnModsInit;
    }

    private void RainWorldOnOnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
    {
        orig(self);
        // The flag keeps later calls from adding the CamoUpdate hook again. It is set before
        // hooking, so a failure partway is logged and not retried.
        if (IsInit) return;
        //Init
        try
        {
            IsInit = true;
            //Hooks
            Hooks.Apply(Options);
            MachineConnector.SetRegisteredOI("SyriRo.WatcherSneakMeter", Options);
        }catch(Exception e)
        {
            Logger.LogError(e);
        }
    }
}
