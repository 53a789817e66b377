// Stand-in for Unity's Input and Screen: state that the host sets for each frame.
namespace UnityEngine {
    public enum KeyCode { None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

    public static class Input {
        public static float horizontal;
        public static bool mouseHeld;
        public static KeyCode keyPressed;
        static bool mouseWasHeld;
        public static Vector3 mousePosition { get; set; }

        public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : 0f;

        public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == keyPressed;

        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;

        public static bool GetMouseButtonDown(int button) => GetMouseButton(button) && !mouseWasHeld;

        /// <summary>A pressed key lasts one frame; the button's state becomes the last frame's.</summary>
        internal static void EndFrame() {
            keyPressed = KeyCode.None;
            mouseWasHeld = mouseHeld;
        }
    }

    public static class Screen {
        public static int width = 800, height = 600;
    }
}
