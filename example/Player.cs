// Plays the Unity player's part: builds the scenes, fills the scripts' fields, runs the frames and passes the player's lines in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Player
{
    /// <summary>
    /// Maps each scene name that Load accepts to the behaviour types built for it, in this order,
    /// which is also the order in which Start and every frame message reach them; an unlisted name
    /// makes Load throw KeyNotFoundException.
    /// </summary>
    static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>
    {
        ["Menu"] = new[] { typeof(Screen), typeof(Gogame) },
        ["Loading"] = new[] { typeof(Loading) },
        ["Game"] = new[] { typeof(Main), typeof(addcoroutine), typeof(lol), typeof(shop), typeof(Minecraft_store),
            typeof(magazinchik), typeof(zakrit), typeof(Fuckthis), typeof(settings) },
    };

    // The pop-ups and panels that the code opens start hidden.
    static readonly string[] hidden = { "Main.vzlov", "Main.okee", "Main.gar", "Main.rewar", "Main.petya", "Main.tirum",
        "Main.personsotkr", "Main.exit", "Main.safe", "Main.cifr", "Main.complete_vzlomjop", "Main.oke", "Main.okу",
        "shop.shop_panel", "Minecraft_store.magaz_min", "magazinchik.magaz", "settings.setting" };

    public string scene;
    public List<MonoBehaviour> behaviours;
    public bool quit;
    /// <summary>
    /// Frames run since this Player was made; Time.time is computed from it, so after 300 frames it
    /// is 300 * 0.02 = 6.
    /// </summary>
    int frames;

    public Player()
    {
        // The engine's static state is reset, so every new Player, as each test makes, starts at
        // time 0 with no level, quit or ad readiness pending, and reads back the prefs file a
        // previous Quit wrote.
        Time.time = 0;
        Application.levelToLoad = null;
        Application.quitting = false;
        UnityEngine.Monetization.Monetization.ready = UnityEngine.Advertisements.Advertisement.ready = false;
        PlayerPrefs.Load();
        Load("Menu");
    }

    /// <summary>
    /// The first behaviour of type T in the current scene, or null if there is none.
    /// </summary>
    public T Get<T>() => behaviours.OfType<T>().FirstOrDefault();

    public void Load(string name)
    {
        var shown = Console.Out;
        // Output is muted while the scripts are built, so the field values Build sets, such as the
        // settings colours, print no change lines.
        Console.SetOut(TextWriter.Null);
        behaviours = scenes[name].Select(Build).ToList();
        Console.SetOut(shown);
        scene = name;
        Debug.Log("scene " + name + " loaded");
        // Start goes out only once every behaviour of the scene has been built.
        behaviours.ForEach(b => b.SendMessage("Start"));
    }

    // Each behaviour on its own GameObject; each public field of a Unity type gets its own new object, named after the field.
    static MonoBehaviour Build(Type type)
    {
        var gameObject = new GameObject(type.Name);
        // The stub Slider's maxValue is 1, so Loading gets a slider that can reach 100.
        if (type == typeof(Loading))
            ((Slider)gameObject.AddComponent(typeof(Slider))).maxValue = 100;
        var behaviour = (MonoBehaviour)gameObject.AddComponent(type);
        foreach (var field in type.GetFields().Where(f => f.FieldType == typeof(GameObject) || f.FieldType.IsSubclassOf(typeof(Component))))
        {
            var name = type.Name + "." + field.Name;
            // A part named in hidden, such as "Main.vzlov", starts with activeSelf false; every
            // other part starts shown.
            var part = new GameObject(name) { activeSelf = !hidden.Contains(name) };
            // A GameObject field gets the part itself; a Component field gets a new component of
            // the field's type, added to the part and carrying its name.
            field.SetValue(behaviour, field.FieldType == typeof(GameObject) ? part : part.AddComponent(field.FieldType));
        }
        if (behaviour is settings settings)
        {
            // Set after the fields are filled, because tex, tex1, tex2 and slid are the parts made
            // just above; the slider keeps 1, its maxValue.
            settings.tex.color = new Color(1, 0, 0);
            settings.tex1.color = new Color(0, 1, 0);
            settings.tex2.color = new Color(0.1f, 0.1f, 0.1f);
            settings.slid.value = 1;
        }
        return behaviour;
    }

    // One line of input, then one frame; `wait SECONDS` lets that much game time pass instead.
    public void Do(string line)
    {
        if (quit)
            return;
        // "wait 6" runs 6 / 0.02 = 300 frames and "wait 0.02" runs one; the loop stops early once
        // a frame has quit; an unparsable number falls through and is treated as a member name.
        if (line.StartsWith("wait ") && float.TryParse(line.Substring(5), out var seconds))
        {
            for (var n = (int)Math.Round(seconds / 0.02f); n > 0 && !quit; n--)
                Frame();
            return;
        }
        // Only the first " = " splits: "settings.slid = 0.3" gives a target and the text "0.3",
        // while "Main.main1" gives one part, a click.
        var set = line.Split(" = ", 2);
        var names = set[0].Split('.');
        var behaviour = behaviours.FirstOrDefault(b => b.GetType().Name == names[0]);
        // Only public instance members declared on the behaviour's own type are found; a target
        // with no dot or with several dots finds none.
        var member = names.Length == 2 ? behaviour?.GetType().GetMember(names[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).FirstOrDefault() : null;
        var value = (member as FieldInfo)?.GetValue(behaviour);
        // The first case that fits wins: a method is called with no arguments, a Button is
        // clicked, an InputField takes the text and a Slider takes a parsed number; anything else
        // is logged as a miss.
        if (behaviour == null)
            Debug.Log("no " + names[0] + " in scene " + scene);
        else if (member is MethodInfo method && set.Length == 1)
            method.Invoke(behaviour, null);
        else if (value is Button button && set.Length == 1)
            button.onClick.Invoke();
        else if (value is InputField input && set.Length == 2)
            input.text = set[1];
        else if (value is Slider slider && set.Length == 2 && float.TryParse(set[1], out var moved))
            slider.value = moved;
        else
            Debug.Log(names[0] + " has no " + (names.Length == 2 ? names[1] : "member") + " to " + (set.Length == 1 ? "click" : "set to " + set[1]));
        // A frame follows every line, even one that only logged a miss.
        Frame();
    }

    // Unity's fixed step of game time; a LoadLevel or Quit asked for is carried out after the frame.
    void Frame()
    {
        Time.time = ++frames * 0.02f;
        // Every behaviour gets FixedUpdate, then every one gets Update, and only then do the due
        // coroutines and Invokes run.
        behaviours.ForEach(b => b.SendMessage("FixedUpdate"));
        behaviours.ForEach(b => b.SendMessage("Update"));
        behaviours.ForEach(b => b.RunDue());
        // A Quit wins over a LoadLevel asked for in the same frame.
        if (Application.quitting)
            Quit();
        else if (Application.levelToLoad != null)
        {
            var level = Application.levelToLoad;
            // Cleared before Load, so a LoadLevel that a Start of the new scene asks for is kept
            // and carried out after the next frame.
            Application.levelToLoad = null;
            Load(level);
        }
    }

    // Each behaviour's OnApplicationQuit runs, then the PlayerPrefs are written.
    public void Quit()
    {
        // Program calls Quit again after its loop, so without this guard OnApplicationQuit and the
        // save would run twice.
        if (quit)
            return;
        quit = true;
        behaviours.ForEach(b => b.SendMessage("OnApplicationQuit"));
        PlayerPrefs.Save();
    }
}
