// The start: a console program that plays the Unity engine's part for the scripts in src/, and no
// more. It builds each scene with blank placeholders for what the inspector would wire, runs Awake
// and Start, then reads standard input: a line `Method arg...` calls that method on each script of
// the scene that has one, `Update` runs one frame. After each line it prints what changed on screen.
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// All of its state is static: the scene lives in SceneManager and last_Screen carries over between
/// input lines. Load, Call and Print_Changes therefore act on whichever scene was loaded last.
/// </summary>
public static class Engine
{
    /// <summary>
    /// NonPublic is included so that Call also finds private methods, such as the scripts' Awake.
    /// </summary>
    private const BindingFlags Instance_Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    /// <summary>
    /// The snapshot from the previous print. It starts empty, so the first print lists every key.
    /// </summary>
    private static Dictionary<string, string> last_Screen = new Dictionary<string, string>();

    static Engine()
    {
        // The position in this list is each scene's build index.
        SceneManager.Scenes_In_Build = new[] { "Menu", "Level", "Z_Menu_Earn_Ball", "Fight" };
        // LoadScene raises sceneLoaded synchronously, so every load, including one a script
        // starts, is fully built before LoadScene returns.
        SceneManager.sceneLoaded += Build_Scene;
        // Each Update line advances a fixed 0.1 s, so ten Update lines add up to one second.
        Time.deltaTime = 0.1f;
    }

    public static void Main(string[] args)
    {
        // A name that is not in Scenes_In_Build only prints an error and leaves no active scene,
        // which the next line checks for.
        Load(args.Length > 0 ? args[0] : "Menu");
        if (SceneManager.GetActiveScene() == null) return;
        Print_Changes();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Repeated spaces give no empty arguments. A blank line yields no words and is skipped
            // without being echoed.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            Console.WriteLine("> " + line);
            // words[1..] may be empty, so "Update" calls a parameterless Update.
            Call(words[0], words[1..]);
            Print_Changes();
        }
    }

    public static void Load(string scene_Name) => SceneManager.LoadScene(scene_Name);

    /// <summary>
    /// Runs after the new scene is active, so each GameObject made here lands in it.
    /// </summary>
    private static void Build_Scene(Scene scene)
    {
        switch (scene.name)
        {
            case "Menu": new GameObject("Upgrades_Shop").AddComponent<Upgrades_Shop>(); break;
            case "Level": new GameObject("Next_Back_Level_Canvas").AddComponent<Next_Back_Level_Canvas>(); break;
            case "Z_Menu_Earn_Ball": new GameObject("Buy_Ball_Text").AddComponent<Buy_Ball_Text>(); break;
            case "Fight":
                var player = new GameObject("Player");
                player.AddComponent<Animator>();
                var hit_Box = new GameObject("Player_Hit_Box");
                hit_Box.AddComponent<Animator>();
                hit_Box.AddComponent<Player_Collider_Controller>().player_Control = player.AddComponent<PlayerController>();
                new GameObject("Boss").AddComponent<Boss_Controller>();
                new GameObject("Main_Camera").AddComponent<CameraShaker>().transform.localPosition = new Vector3(0, 0, -10);
                break;
        }
        new GameObject("UIButton").AddComponent<UIButton>();
        // The list is taken before wiring starts, so placeholders created during wiring are not
        // wired in turn. Wiring comes before Awake, so scripts find their fields filled.
        foreach (var script in Scripts()) Wire_Placeholders(script);
        // Awake runs on every script before any Start does.
        Call("Awake");
        Call("Start");
    }

    /// <summary>Every field the inspector would wire and nothing has gets a blank placeholder named after it.</summary>
    private static void Wire_Placeholders(MonoBehaviour script)
    {
        // Only public instance fields count, and a field that already has a value is left alone.
        // An array is filled slot by slot in place; a null array is neither an Array nor an Object
        // and stays null.
        foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.GetValue(script) is Array array)
                for (int i = 0; i < array.Length; i++)
                    array.SetValue(array.GetValue(i) ?? Placeholder(field.FieldType.GetElementType(), field.Name + "[" + i + "]"), i);
            else if (typeof(Object).IsAssignableFrom(field.FieldType) && field.GetValue(script) == null)
                field.SetValue(script, Placeholder(field.FieldType, field.Name));
        }
    }

    /// <summary>
    /// A Component type gets a new object, named after the field, that carries that component.
    /// Other types, such as Sprite, are constructed bare and named. Every GameObject made here
    /// joins the active scene.
    /// </summary>
    private static Object Placeholder(Type type, string name)
    {
        if (type == typeof(GameObject)) return new GameObject(name);
        if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name).AddComponent(type);
        var blank = (Object)Activator.CreateInstance(type);
        blank.name = name;
        return blank;
    }

    private static List<MonoBehaviour> Scripts() =>
        SceneManager.GetActiveScene().GetRootGameObjects().SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

    /// <summary>Calls the method of that name on each script of the scene that has one, the words converted to its parameters.</summary>
    public static void Call(string method_Name, params string[] words)
    {
        // For each script, the first method with that name and argument count is used. Scripts
        // that lack it are skipped silently.
        foreach (var script in Scripts())
        {
            var method = script.GetType().GetMethods(Instance_Members)
                .FirstOrDefault(m => m.Name == method_Name && m.GetParameters().Length == words.Length);
            if (method == null) continue;
            var parameters = method.GetParameters();
            // The words are converted before Invoke, so a word that doesn't convert throws
            // FormatException out of Call, and the scripts after it are not called.
            method.Invoke(script, words.Select((word, i) => Convert_Word(word, parameters[i].ParameterType)).ToArray());
        }
    }

    private static object Convert_Word(string word, Type type)
    {
        // Parsing uses the invariant culture, so 0.95 is read with a dot whatever the locale.
        if (type != typeof(Collider2D)) return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
        // For example, OnTriggerEnter2D Boss_Skill_1 passes a collider tagged Boss_Skill_1. Its
        // object joins the scene and shows up in the next print.
        var attack = new GameObject(word) { tag = word };
        return attack.AddComponent<Collider2D>();
    }

    private static void Print_Changes()
    {
        // Only keys that are new or changed are printed. A key that disappears is not reported.
        var screen = new Dictionary<string, string>();
        foreach (var o in SceneManager.GetActiveScene().GetRootGameObjects())
        {
            screen[o.name] = o.activeSelf ? "shown" : "hidden";
            foreach (var component in o.GetComponents<Component>())
            {
                string key = o.name + "." + component.GetType().Name;
                if (component is Text text) screen[key] = text.text;
                if (component is Image image) screen[key] = (image.sprite == null ? "no sprite" : image.sprite.name) + " " + image.color;
                if (component is Canvas || component is Button) screen[key] = ((Behaviour)component).enabled ? "enabled" : "disabled";
                if (component is not MonoBehaviour) continue;
                // Each script also reports its object's position and its public int and float
                // fields, statics included, such as Boss.Boss_Controller.boss_Dame.
                screen[o.name + ".position"] = "" + o.transform.localPosition;
                foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
                    if (field.FieldType == typeof(int) || field.FieldType == typeof(float))
                        screen[key + "." + field.Name] = "" + field.GetValue(component);
            }
        }
        foreach (var entry in screen)
            if (!last_Screen.TryGetValue(entry.Key, out var before) || before != entry.Value)
                Console.WriteLine("  " + entry.Key + ": " + entry.Value);
        // The new snapshot replaces the old one rather than being merged into it.
        last_Screen = screen;
    }
}
