// Stand-in for the game: the two methods this mod hooks, and their On.* hook events; the last hook
// added runs first, each handed the next one inward as orig.
using System.Linq;

public class RainWorld
{
    public void OnModsInit() => On.RainWorld.Call(this, self => { });
}

public class Player
{
    public bool isCamo;
    public float camoCharge, usableCamoLimit;

    public void CamoUpdate() => On.Player.Call(this, self =>
    {
        if (self.isCamo && ++self.camoCharge >= self.usableCamoLimit) self.isCamo = false;
    });
}

namespace On
{
    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);
        public static event hook_OnModsInit OnModsInit;

        internal static void Call(global::RainWorld self, orig_OnModsInit orig) =>
            (OnModsInit?.GetInvocationList() ?? []).Cast<hook_OnModsInit>().Aggregate(orig, (inner, hook) => s => hook(inner, s))(self);
    }

    public static class Player
    {
        public delegate void orig_CamoUpdate(global::Player self);
        public delegate void hook_CamoUpdate(orig_CamoUpdate orig, global::Player self);
        public static event hook_CamoUpdate CamoUpdate;

        internal static void Call(global::Player self, orig_CamoUpdate orig) =>
            (CamoUpdate?.GetInvocationList() ?? []).Cast<hook_CamoUpdate>().Aggregate(orig, (inner, hook) => s => hook(inner, s))(self);
    }
}
