/*
 * Wraps Player.CamoUpdate so the Watcher's camouflage charge is adjusted before and after the
 * original update, reading the option values on every call so menu changes apply at once.
 */
using UnityEngine;

namespace WatcherSneakMeter;

    internal class Hooks
    {
        public static void Apply(WatcherSneakOptions options)
        {
            On.Player.CamoUpdate+=(orig,self) =>
            {
                if (self.isCamo)
                {
                    // Drain speed
                    self.camoCharge = Mathf.Max(self.camoCharge - 1f,0f);
                }
                else
                {
                    // Charge speed
                    if (options.InstantRecharge.Value) {
                        // Zero is the floor the normal recharge branch clamps toward, so this
                        // jumps straight to it.
                        self.camoCharge = 0f;
                    } else self.camoCharge = Mathf.Max(self.camoCharge - options.SneakChargingSpeed.Value,0f);
                }
                orig(self);
                // The multiplier ranges from 0.1 to 10, so a value of 2 adds 0.5 here and 0.1 adds
                // 10, capped at usableCamoLimit.
                if (self.isCamo)
                {
                    // Duration multipler: min(camoCharge + 1/multipler, usableCamoLimit)
                    self.camoCharge = Mathf.Min(self.camoCharge + 1f/options.SneakDurationMultiplier.Value,self.usableCamoLimit);
                }
            };

        }
    }
