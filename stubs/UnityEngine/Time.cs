// Stand-in for Unity's Time: the clock that Engine advances each frame.
namespace UnityEngine {
    public static class Time {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }
}
