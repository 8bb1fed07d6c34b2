// The editor's part for src/ on the stand-in in stubs/: scenes in build order, typed input, 0.02 s frames.
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;

// Builds the game's four scenes in code, then plays it from standard input, one command per line.
// Each line sets the stub's input for one step. A button name calls the SceneLoader method of that
// name on the first active SceneLoader, if there is one. Then frames of 0.02 s run, and the active
// objects are printed with their text or their position. The invariant culture keeps decimals
// parsed and printed with a dot.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

GameObject Box(string name, float x, float y, float width, float height, string tag = null)
{
    // With no tag given, the object's tag is null.
    var o = new GameObject(name) { tag = tag };
    o.transform.position = new Vector2(x, y);
    o.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
    return o;
}
TextMeshProUGUI Text(string name, string text)
{
    var t = new GameObject(name).AddComponent<TextMeshProUGUI>();
    t.text = text;
    return t;
}
// The returned object carries a SceneLoader, which the input loop looks up to press buttons.
GameObject Buttons(string name = "buttons") => new GameObject(name).AddComponent<SceneLoader>().gameObject;

Engine.scenes.Add(("Main menu", () =>
{
    new GameObject("music").AddComponent<BGMUSIC>();
    Buttons();
}));
Engine.scenes.Add(("Instructions", () => Buttons()));
Engine.scenes.Add(("Main play", () =>
{
    // The planet's box covers the three lanes at y 3.25, 0.08 and -3.03.
    var planet = Box("planet", -8, 0, 1, 10);
    var health = planet.AddComponent<Healthandscore>();
    health.healthtext = Text("health", "Planet Health : 100");
    health.player = Box("player", -6, 0.08f, 0.8f, 1, "Player");
    Text("score", "Score : 0");
    var mech = health.player.AddComponent<p_mech>();
    mech.pausemenuUI = Buttons("pausemenu");
    // In Main play this is the only SceneLoader, so button commands do nothing until the pause
    // menu is shown.
    mech.pausemenuUI.SetActive(false);
    mech.bullet = Box("bullet", 0, 0, 0.2f, 0.2f);
    mech.bullet.AddComponent<bullet_mech>().wall = planet;
    var enemy = Box("enemy", 0, 0, 1, 1, "Enemy");
    enemy.AddComponent<enemy_mech>();
    // Prefabs stay out of the scene.
    Engine.scene.Remove(mech.bullet);
    Engine.scene.Remove(enemy);
    var spawners = new GameObject("spawners");
    spawners.AddComponent<Spawner_mech>().enemy = enemy;
    spawners.AddComponent<spawner2>().enemy2 = enemy;
    spawners.AddComponent<spawner3>().enemy3 = enemy;
}));
Engine.scenes.Add(("Game over", () => Buttons()));

string[] buttons = { "loadmainmenu", "loadinstruct", "loadplay", "cont", "quitting" };
Engine.Load(0);
while (!Engine.quit && Console.ReadLine() is string line)
{
    // The appended empty word makes words[1] readable when a line has no duration.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Append("").ToArray();
    var command = words[0];
    // An unknown command is skipped entirely: no frame runs and nothing is printed.
    if (!buttons.Contains(command) && command is not ("up" or "down" or "wait" or "fire" or "esc")) continue;
    // Up or down is held for every frame of the step, while Engine.Frame clears the fire and esc
    // presses after the first frame.
    Input.vertical = command == "up" ? 1 : command == "down" ? -1 : 0;
    Input.mouseDown = command == "fire";
    Input.keyDown = command == "esc" ? KeyCode.Escape : null;
    var menu = Engine.Behaviours().OfType<SceneLoader>().FirstOrDefault();
    if (buttons.Contains(command) && menu != null) typeof(SceneLoader).GetMethod(command).Invoke(menu, null);
    // A line with no duration runs one frame, and otherwise the seconds are rounded to frames:
    // "wait 0.5" gives 25 and "up 0.32" gives 16.
    var frames = words[1] == "" ? 1 : (int)Math.Round(float.Parse(words[1]) / 0.02f);
    for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame(0.02f);
    Console.WriteLine($"[{Engine.sceneName}] " + string.Join(" ", Engine.scene.Where(o => o.active).Select(o =>
        o.GetComponent<TextMeshProUGUI>() is TextMeshProUGUI t ? $"{o.name} \"{t.text}\""
        : $"{o.name}({o.transform.position.x:0.##},{o.transform.position.y:0.##})")));
}
// When input ends without quitting, this still sends OnApplicationQuit to the active behaviours.
if (!Engine.quit) Application.Quit();
