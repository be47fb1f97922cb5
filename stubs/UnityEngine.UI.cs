// A plain stand-in for the Unity engine's UI, which is not rebuilt: the Text the timer writes.
namespace UnityEngine.UI;

public class Text : Component { public string text; }
