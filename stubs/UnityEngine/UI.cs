// Stand-in for the Unity engine's UI (not the engine itself): only the members that the scripts,
// the example and the tests call.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Button : Behaviour { }
}
