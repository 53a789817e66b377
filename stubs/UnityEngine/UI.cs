// Stand-in for Unity's UI: texts, images and the buttons that the host clicks.
namespace UnityEngine.UI {
    public class Text : Behaviour { public string text; }

    public class Image : Behaviour { }

    public class Button : Behaviour { public System.Action onClick; }
}

namespace UnityEngine.SocialPlatforms {
    /// <summary>Empty: the scripts only name this namespace.</summary>
    public static class Social { }
}
