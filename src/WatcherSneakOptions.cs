/*
 * Defines three saved settings and the options tab that edits them. The constructor binds the
 * values that the camouflage hook reads live, and Initialize lays out a single tab of labels and
 * controls.
 */
using BepInEx.Logging;
using Menu.Remix.MixedUI;
using UnityEngine;
using Logger = BepInEx.Logging.Logger;
#pragma warning disable CS0618

namespace WatcherSneakMeter;

    /// <summary>
    /// 选项和配置界面
    /// </summary>
    internal class WatcherSneakOptions : OptionInterface
    {
        private readonly ManualLogSource Logger;
        
        // 项目
        public readonly Configurable<float> SneakChargingSpeed;
        public readonly Configurable<float> SneakDurationMultiplier;
        public readonly Configurable<bool> InstantRecharge;

        public WatcherSneakOptions(WatcherSneakMain modInstance,ManualLogSource loggerSource)
        {
            Logger = loggerSource;
            // Both multipliers default to 1 and are kept between 0.1 and 10. This keeps the hook's
            // 1/multiplier step between 0.1 and 10 and never divides by zero.
            SneakChargingSpeed = config.Bind("RechargeSpeedMultipler",1f,new ConfigAcceptableRange<float>(0.1f,10f));
            SneakDurationMultiplier = config.Bind("DurationMultiplier",1f,new ConfigAcceptableRange<float>(0.1f,10f));
            InstantRecharge = config.Bind("InstantRecharge",false);
        }
        private UIelement[] UIArrPlayerOptions;
        public override void Initialize()
        {
            OpTab opMainTab = new(this, "Options");
            Tabs = [opMainTab];
            
            // Each element after the title first lowers posy by 30, stacking them downward: the
            // title sits at 550, the first updown at 460, the second at 400 and the checkbox at
            // 340.
            float posy = 550f;
            // 主菜单
            UIArrPlayerOptions = [
                new OpLabel(10f, posy, "Options", true),
                new OpLabel(10f, posy-=30f, "Watcher sneaking ability tweaks"),
                new OpLabel(10f, posy-=30f, "Recharge Speed Multiplier"),
                new OpUpdown(SneakChargingSpeed,new Vector2(10,posy-=30f),320,1),
                new OpLabel(10f, posy-=30f, "Duration multipler"),
                new OpUpdown(SneakDurationMultiplier,new Vector2(10,posy-=30f),320,1),
                new OpLabel(10f, posy-=30f, "The sneaking ability recharges instantly. This will override the recharge speed"),
                new OpCheckBox(InstantRecharge,new Vector2(10f,posy-=30f)),
            ];
            // 将菜单附加到标签
            opMainTab.AddItems(UIArrPlayerOptions);
        }
    }
