// Starts the game at the Menu scene and plays it from typed commands, one a line (see README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// Levels must be registered before loading, since Engine.Load looks them up by the order AddLevel
// was called in; index 0 is Menu.
Scenes.Register();
Engine.Load(0);
string line;
while ((line = Console.ReadLine()) != null) {
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    if (!Run(words))
        Console.WriteLine("Unknown command: " + line);
}

static bool Run(string[] words) {
    float x = 0, y = 0;
    switch (words[0]) {
        // When a guard fails, as for "axis" with no number, control leaves the switch and the
        // frame-count check below rejects the line, because "axis" is not an integer.
        case "axis" when words.Length == 2 && Number(words[1], out x):
            // Out-of-range values are clamped: "axis 3" sets 1 and "axis -2" sets -1.
            Input.horizontal = Mathf.Clamp(x, -1f, 1f);
            return true;
        case "press" when words.Length == 3 && Number(words[1], out x) && Number(words[2], out y):
            // The button stays held until "release"; GetMouseButtonDown is true only in the first
            // frame played after this, since Input.EndFrame copies the held state at the end of
            // each frame.
            Input.mouseHeld = true;
            Input.mousePosition = new Vector3(x, y, 0);
            return true;
        case "release":
            Input.mouseHeld = false;
            return true;
        case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key):
            Input.keyPressed = key;
            return true;
        case "click" when words.Length == 2:
            if (!Scenes.Click(words[1]))
                Console.WriteLine("No button " + words[1] + " is shown");
            return true;
        case "show":
            Show();
            return true;
    }
    // A lone integer plays that many frames: "50" plays 50 frames of 0.02 s, one second of game
    // time at time scale 1; zero or a negative count plays none but is still accepted.
    if (!int.TryParse(words[0], out int frames) || words.Length > 1) return false;
    for (int i = 0; i < frames; i++)
        Engine.Frame();
    return true;
}

static bool Number(string word, out float value) =>
    float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

static void Show() {
    Console.WriteLine("Level: " + Application.loadedLevelName);
    foreach (var text in Object.FindObjectsOfType<TextMesh>())
        Console.WriteLine(text.name + ":\n" + text.text);
    // GUIText and Text are filtered on enabled, while TextMesh has no such flag; all three lists
    // already leave out objects that are inactive in the hierarchy.
    foreach (var text in Object.FindObjectsOfType<GUIText>().Where(t => t.enabled))
        Console.WriteLine(text.name + ": " + text.text);
    foreach (var text in Object.FindObjectsOfType<Text>().Where(t => t.enabled))
        Console.WriteLine(text.name + ": " + text.text);
    var images = Object.FindObjectsOfType<GUITexture>().Where(t => t.enabled).Select(t => t.name)
        .Concat(Object.FindObjectsOfType<Image>().Where(i => i.enabled).Select(i => i.name));
    Console.WriteLine("Images: " + string.Join(", ", images));
    var player = Player.Instance;
    if (player)
        Console.WriteLine($"Player at {player.transform.position}, speed {player.Speed:F2}, health {player.health}");
    Console.WriteLine($"Buildings: {Object.FindObjectsOfType<Building>().Length}, bonuses: {Object.FindObjectsOfType<Bonus>().Length}");
}
