// The start: plays Unity's part for the HUD and no more. It builds the scene "Jet Plane (2 Axis)"
// in code, calls Start and runs frames as Unity does, and takes commands on standard input, one
// a line: NAME=VALUE sets GlovalScripts.NAME, load, frames N, key Escape, or a GameUI button
// (pause_func, resume_func, Zoom_func, ...). After each command but NAME=VALUE it prints what a
// player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;


public static class Host
{
    /// <summary>
    /// Run compares Application.loadedLevelName with this name. A LoadLevel of this scene makes
    /// Host rebuild it, while any other name is only printed.
    /// </summary>
    public const string SceneName = "Jet Plane (2 Axis)";
    /// <summary>
    /// Each Load replaces this with a new GameUI, so a reference taken earlier keeps pointing at
    /// the old scene.
    /// </summary>
    public static GameUI ui;

    // Array sizes that Start's comments ask for.
    private static readonly Dictionary<string, int> arraySizes = new Dictionary<string, int>
    {
        { "selected_planes", 5 }, { "ice_two_land_enemys", 7 }, { "ice_island_Enemy_Base_Enemy", 7 }
    };
    // Panels, terrain and enemy groups, the selected planes, the danger sprites and the changed
    // level-0 hint start hidden; the rest start shown.
    private static readonly string[] hidden =
    {
        "dead_pannel", "succes_pannel", "succes_pannel_end", "stop_pannel", "ice_obj", "ice_land_two",
        "ice_base_island", "ice_two_land_enemys", "ice_island_Enemy_Base_Enemy", "selected_planes",
        "danger_red_sprite", "danger_1", "level1_hand_V_Obj_chang"
    };

    public static void Main()
    {
        // Print concatenates floats using the current culture, so invariant culture keeps output
        // such as 0.57 with a dot.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The scene is built before the first line is read, so Start has run even if no command
        // ever arrives.
        Load();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Blank lines are skipped, and trimming lets "frames 3 " match like "frames 3".
            if (line.Trim().Length > 0)
            {
                Run(line.Trim());
            }
        }
    }

    /// <summary>
    /// Loads the scene afresh: an object named after each inspector field of GameUI, then Start.
    /// </summary>
    public static void Load()
    {
        // Clearing the list drops every object of the previous scene. GlovalScripts keeps its
        // statics, so values set before "load" reach Start.
        GameObject.sceneObjects.Clear();
        GameObject root = new GameObject("GameUI");
        root.AddComponent<Camera>();
        ui = root.AddComponent<GameUI>();
        // GetFields returns only public fields. A field of any type not handled below keeps its
        // default value.
        foreach (FieldInfo field in typeof(GameUI).GetFields())
        {
            // Elements of an array field share the array's visibility from the hidden list.
            bool shown = !hidden.Contains(field.Name);
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(ui, Make(field.Name, shown));
            }
            else if (field.FieldType == typeof(GameObject[]))
            {
                // Every GameObject[] field needs an entry in arraySizes. Elements are named like
                // selected_planes[2], which is how they are looked up later.
                field.SetValue(ui, Enumerable.Range(0, arraySizes[field.Name]).Select(i => Make(field.Name + "[" + i + "]", shown)).ToArray());
            }
            else if (field.FieldType == typeof(AudioClip))
            {
                // A clip is named after its field, so playing it prints "sound: btn_clip".
                field.SetValue(ui, new AudioClip { name = field.Name });
            }
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
            {
                // A component field gets an object of the field's name carrying a component of
                // exactly the field's type. For example, a UILabel field gets a label that Print
                // lists.
                field.SetValue(ui, Make(field.Name, shown).AddComponent(field.FieldType));
            }
        }
        // The root also carries a Camera, so ui.camera and this cockpit camera each have a field
        // of view that Print reads.
        ui.cockpit_camera.AddComponent<Camera>();
        ui.player_plane_Obj.AddComponent<PlayerController>();
        ui.player_plane_Obj.AddComponent<WeaponController>().WeaponLists = new[] { new Weapon() };
        // Both objects exist before Start is sent, so GameUI's Start can find them.
        new GameObject("GameManager").AddComponent<GameManager>();
        new GameObject("UnityAds").AddComponent<UnityAds>();
        // The root was made first, so GameUI's Start runs before that of any other component.
        CallAll("Start");
    }

    private static GameObject Make(string name, bool shown)
    {
        GameObject go = new GameObject(name);
        go.SetActive(shown);
        return go;
    }

    private static void CallAll(string method)
    {
        // The loop walks a snapshot, so objects made during the pass neither break it nor receive
        // the message. An object hidden by an earlier component in the same pass is skipped.
        foreach (GameObject go in GameObject.sceneObjects.ToArray())
        {
            if (go.activeSelf)
            {
                go.SendMessage(method);
            }
        }
    }

    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The whole line must equal the name of a public instance method that GameUI itself
        // declares. Inherited methods are excluded.
        MethodInfo button = typeof(GameUI).GetMethod(line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        int count;
        KeyCode key;
        // Any line containing '=' counts as a setting and returns without printing, even if it is
        // a button name.
        if (line.Contains('='))
        {
            Set(line.Substring(0, line.IndexOf('=')).Trim(), line.Substring(line.IndexOf('=') + 1).Trim());
            return;
        }
        if (line == "load")
        {
            Load();
        }
        else if (words.Length == 2 && words[0] == "frames" && int.TryParse(words[1], out count))
        {
            // Each pass is one frame of 1/60 s times timeScale. A count of zero or less runs
            // nothing but still prints.
            for (int i = 0; i < count; i++)
            {
                CallAll("Update");
            }
        }
        else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out key))
        {
            // The key is down for exactly one frame, then cleared, so later frames never see it
            // again.
            Input.keyDown = key;
            CallAll("Update");
            Input.keyDown = KeyCode.None;
        }
        else if (button != null)
        {
            button.Invoke(ui, null);
        }
        else
        {
            // A malformed frames or key command also ends here, and nothing more is printed.
            Console.WriteLine("unknown: " + line);
            return;
        }
        // LoadLevel only records the request, and Host acts on it after the command. For example,
        // replay_func prints the load, clears the flag, rebuilds this scene and then prints the
        // new one.
        if (Application.isLoadingLevel)
        {
            Application.isLoadingLevel = false;
            if (Application.loadedLevelName == SceneName)
            {
                Load();
            }
        }
        Print();
    }

    // In play the rest of the game sets these flags; here the person does.
    private static void Set(string name, string value)
    {
        // An unknown name yields a null field. Reading its FieldType then throws, and the catch
        // reports the line.
        FieldInfo field = typeof(GlovalScripts).GetField(name);
        try
        {
            // A Vector3 needs "x,y,z", so "0,3500,0" gives (0, 3500, 0). Other types go through
            // ChangeType, as with "true" or "57.8". A failed parse leaves the field as it was.
            string[] xyz = value.Split(',');
            field.SetValue(null, field.FieldType == typeof(Vector3)
                ? new Vector3(float.Parse(xyz[0], CultureInfo.InvariantCulture), float.Parse(xyz[1], CultureInfo.InvariantCulture), float.Parse(xyz[2], CultureInfo.InvariantCulture))
                : Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
        }
        catch (Exception)
        {
            Console.WriteLine("unknown: " + name + "=" + value);
        }
    }

    private static void Print()
    {
        Console.WriteLine("Mode " + ui.Mode + ", timeScale " + Time.timeScale + ", audio paused " + AudioListener.pause);
        // Active objects are listed in creation order.
        Console.WriteLine("shown: " + string.Join(" ", GameObject.sceneObjects.Where(go => go.activeSelf).Select(go => go.name)));
        foreach (GameObject go in GameObject.sceneObjects)
        {
            // Every object with a label or sprite is printed, whether it is shown or hidden.
            UILabel label = go.GetComponent<UILabel>();
            UISprite sprite = go.GetComponent<UISprite>();
            if (label)
            {
                Console.WriteLine("label " + go.name + ": " + label.text);
            }
            if (sprite)
            {
                Console.WriteLine("sprite " + go.name + ": " + sprite.spriteName + " fill " + sprite.fillAmount);
            }
        }
        Console.WriteLine("speedSlider " + ui.speedSlider.value + ", fieldOfView " + ui.camera.fieldOfView + " / cockpit " + ui.cockpit_camera.camera.fieldOfView);
        Console.WriteLine("player_plane_Obj " + Show(ui.player_plane_Obj.transform.position) + ", perfect_sprite_Obj " + Show(ui.perfect_sprite_Obj.transform.position));
    }

    private static string Show(Vector3 v)
    {
        return "(" + v.x + ", " + v.y + ", " + v.z + ")";
    }
}
