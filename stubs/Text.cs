// Part of the stand-in for the Unity engine (UnityEngine.cs).
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
