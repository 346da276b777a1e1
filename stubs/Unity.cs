// Stand-in for the Unity runtime (UnityEngine): only the members this mod calls.
namespace UnityEngine;

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
}

public static class Mathf
{
    public static float Max(float a, float b) => System.Math.Max(a, b);
    public static float Min(float a, float b) => System.Math.Min(a, b);
}
