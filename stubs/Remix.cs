// Stand-in for the game's Remix options menu: what this mod calls and a host needs to open it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Menu.Remix.MixedUI;

public class OptionInterface
{
    public readonly OptionHolder config = new();
    public OpTab[] Tabs;

    public virtual void Initialize() { }
}

public class OptionHolder : Dictionary<string, ConfigurableBase>
{
    /// <summary>
    /// The accept range is ignored here, so stored values are never held to it, whereas Remix keeps
    /// bound values within their range.
    /// </summary>
    public Configurable<T> Bind<T>(string key, T defaultValue, ConfigAcceptableRange<T> accept = null) =>
        (Configurable<T>)(this[key] = new Configurable<T> { Value = defaultValue });
}

public abstract class ConfigurableBase
{
    public abstract object BoxedValue { get; set; }
}

public class Configurable<T> : ConfigurableBase
{
    public T Value;

    public override object BoxedValue
    {
        get => Value;
        set => Value = (T)Convert.ChangeType(value, typeof(T));
    }
}

public class ConfigAcceptableRange<T>(T min, T max);

public static class MachineConnector
{
    public static readonly Dictionary<string, OptionInterface> registeredOIs = [];

    public static void SetRegisteredOI(string modId, OptionInterface oi) => registeredOIs[modId] = oi;
}

public class OpTab(OptionInterface owner, string name)
{
    public string name = name;
    public List<UIelement> items = [];

    public void AddItems(params UIelement[] elements) => items.AddRange(elements);
}

public class UIelement(Vector2 pos)
{
    public Vector2 pos = pos;
}

public class OpLabel(float posX, float posY, string text, bool bigText = false) : UIelement(new(posX, posY))
{
    public string text = text;
}

public class UIconfig(ConfigurableBase cfgEntry, Vector2 pos) : UIelement(pos)
{
    public ConfigurableBase cfgEntry = cfgEntry;
}

public class OpUpdown(Configurable<float> config, Vector2 pos, float sizeX, int decimals) : UIconfig(config, pos);

public class OpCheckBox(Configurable<bool> config, Vector2 pos) : UIconfig(config, pos);
