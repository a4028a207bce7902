// The console host: it does the Unity player's part for the game's scripts. It builds each scene by
// build index from the game's own components, calls Start, runs the fixed steps and turns typed lines into clicks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Player
{
    /// <summary>
    /// Lesson names, indexed by build index: Screen prints the one for the active scene, and Build
    /// uses it to pick the question file for scenes above 2.
    /// </summary>
    static readonly string[] lessons = new Menu().lessons;
    // Panels and pop-ups that start hidden.
    static readonly string[] hidden = { "winPanel", "losePanel", "pausePanel", "onGameButton", "fiveLessons", "plan", "WahtPlay", "loadingObj", "questionPanel", "talk", "txt", "talk1", "talk2", "talkText1", "talkText2" };
    // A speech bubble's text stands on the object of another field.
    static readonly Dictionary<string, string> textOn = new Dictionary<string, string> { ["talkText"] = "txt", ["textTalk1"] = "talkText1", ["textTalk2"] = "talkText2" };
    // Shown only while the object it sits in is shown.
    static readonly Dictionary<string, string> sitsIn = new Dictionary<string, string>
    {
        ["Game.infoText_0"] = "Game.winPanel", ["Game.infoText_1"] = "Game.losePanel", ["Game.planLes"] = "Game.plan",
        ["Menu.slider"] = "Menu.loadingObj", ["Menu.loadGame"] = "Menu.menuObj", ["Questions.questionText"] = "S_00.questionPanel",
        ["Questions.timerText"] = "S_00.questionPanel", ["Questions.answersText"] = "S_00.questionPanel",
    };
    /// <summary>
    /// UI objects of the current scene, keyed by labels such as "Type.field" or "Type.field[i]". Ui
    /// fills it, Build clears it, and Screen and the set command read it.
    /// </summary>
    readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

    /// <summary>
    /// Build runs the scripts' Start methods, so prefs, time scale and the quit flag must be set
    /// before it.
    /// </summary>
    public Player(string prefsFile)
    {
        PlayerPrefs.Load(prefsFile);
        Time.timeScale = 1;
        Application.quitting = false;
        Build(0);
    }

    public T Get<T>() => Components().OfType<T>().First();

    public string Run(string line)
    {
        // Splits into at most three words, so the text after "set name" may itself hold spaces.
        var w = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        // An empty line changes nothing and just returns the screen. For wait, if fixedDeltaTime
        // were 0.02, "wait 1" at time scale 1 gives Round(1*1/0.02) = 50 steps, and at time scale
        // 0 none. Steps stop early once the game quits.
        if (w.Length == 0) { }
        else if (w[0] == "wait")
            for (int n = (int)Math.Round(float.Parse(w[1], CultureInfo.InvariantCulture) * Time.timeScale / Time.fixedDeltaTime); n > 0 && !Application.quitting; n--)
                Step();
        else if (w[0] == "set")
        {
            // Matches the field name given to the object, not its full label, and takes the first
            // match; it throws if there is none.
            var o = objects.Values.First(o => o.name == w[1]);
            string text = w.Length > 2 ? w[2] : "";
            // A toggle fires onValueChanged only when its value actually changes.
            if (o.GetComponent<Toggle>() is Toggle toggle) toggle.isOn = bool.Parse(text);
            else o.GetComponent<InputField>().text = text;
            // One fixed step lets the scripts react to the new value.
            Step();
        }
        else
        {
            // A click reads "Type.Method" with an optional integer argument. The type is matched
            // by name among the components on active root objects.
            var name = w[0].Split('.');
            var component = Components().First(c => c.GetType().Name == name[0]);
            var args = w.Length > 1 ? new object[] { int.Parse(w[1]) } : null;
            // DoNotWrapExceptions lets a script's exception come out as itself rather than wrapped
            // by reflection.
            component.GetType().GetMethod(name[1]).Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
            LoadLevel();
        }
        return Screen();
    }

    public string Screen()
    {
        // The build index serves both as the scene number and as the index into lessons.
        int index = SceneManager.GetActiveScene().buildIndex;
        var screen = new StringBuilder($"scene {index} {lessons[index]}\n");
        foreach (var (label, o) in objects)
            if (Shown(label))
            {
                // Looks for Text first, then InputField, Slider and Toggle. An object with none of
                // these is listed by its label alone.
                var value = o.GetComponent<Text>()?.text ?? o.GetComponent<InputField>()?.text
                    ?? o.GetComponent<Slider>()?.value.ToString(CultureInfo.InvariantCulture) ?? o.GetComponent<Toggle>()?.isOn.ToString();
                // Newlines become " |" so each object stays on one line.
                screen.AppendLine("  " + label + (value == null ? "" : ": " + value.Replace("\n", " |")));
            }
        return screen.ToString();
    }

    /// <summary>
    /// Any index part is cut from the label before the lookup. For example, Game.infoText_0 counts
    /// as shown only while it and Game.winPanel are both active.
    /// </summary>
    bool Shown(string label) => objects[label].activeSelf && (!sitsIn.TryGetValue(label.Split('[')[0], out var box) || Shown(box));

    /// <summary>
    /// Only components on active root objects count, so Get, Step, clicks and Start all skip hidden
    /// roots.
    /// </summary>
    Component[] Components() => SceneManager.GetActiveScene().GetRootGameObjects().Where(o => o.activeSelf).SelectMany(o => o.GetComponents<Component>()).ToArray();

    void Step()
    {
        // GetMethod with no flags finds only a public parameterless FixedUpdate, and components
        // without one are skipped.
        foreach (var c in Components())
            c.GetType().GetMethod("FixedUpdate", Type.EmptyTypes)?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
        LoadLevel();
    }

    // Application.LoadLevel is carried out once the step or click that asked for it is over.
    void LoadLevel()
    {
        // -1 means no scene change is pending.
        if (Application.levelToLoad < 0) return;
        Build(Application.levelToLoad);
        Application.levelToLoad = -1;
    }

    void Build(int index)
    {
        SceneManager.NewScene(index);
        // Clearing stops labels from the previous scene from being shown or matched.
        objects.Clear();
        // Scene 0 is not wired, so its fields get no objects and its screen shows only the
        // heading.
        if (index == 0) Add("Menu", false, typeof(Menu), typeof(SaveSettings));
        if (index == 1) Add("Games", true, typeof(Menu), typeof(SaveGame), typeof(SaveManager));
        if (index == 2)
        {
            var settings = Add("Settings", true, typeof(Settings), typeof(SaveSettings)).GetComponent<Settings>();
            // Hooked up before Start runs, so switching the snow toggle calls Settings.Toggle.
            settings.snow.onValueChanged = isOn => settings.Toggle();
        }
        if (index > 2)
        {
            var questions = Add("GameManager", true, typeof(Game), typeof(SaveManager), typeof(SaveSettings), typeof(Questions)).GetComponent<Questions>();
            // IncludeFields lets the deserializer fill public fields, not only properties.
            questions.questions = JsonSerializer.Deserialize<QuestionList[]>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "Questions", lessons[index] + ".json")),
                new JsonSerializerOptions { IncludeFields = true });
            // Adds objects S_00 to S_07, each holding the game's type of the same name.
            for (int i = 0; i < 8; i++)
                Add("S_0" + i, true, typeof(Game).Assembly.GetType("S_0" + i));
        }
        // Start runs only after every object and field exists, so one script's Start can reach the
        // others.
        foreach (var c in Components())
            c.GetType().GetMethod("Start", Type.EmptyTypes)?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    // An object with the game's components, and, where wired, one object for each UI field they use.
    GameObject Add(string name, bool wired, params Type[] types)
    {
        var owner = new GameObject(name);
        foreach (var type in types)
        {
            var component = owner.AddComponent(type);
            // When not wired, the components get no UI objects.
            foreach (var field in wired ? type.GetFields() : new FieldInfo[0])
            {
                string label = type.Name + "." + field.Name;
                // GameObject fields get their own object. Text[] gets four objects labelled [0] to
                // [3]. An Animator is added to the owner. Any other component goes on its own
                // object, or, for a textOn field, on the object of the mapped field, so that it
                // shows and hides with it.
                if (field.FieldType == typeof(GameObject))
                    field.SetValue(component, Ui(label, field.Name));
                else if (field.FieldType == typeof(Text[]))
                    field.SetValue(component, Enumerable.Range(0, 4).Select(i => (Text)Ui(label + "[" + i + "]", field.Name).AddComponent(typeof(Text))).ToArray());
                else if (field.FieldType == typeof(Animator))
                    field.SetValue(component, owner.AddComponent(typeof(Animator)));
                else if (typeof(Component).IsAssignableFrom(field.FieldType))
                    field.SetValue(component, (textOn.TryGetValue(field.Name, out var on) ? Ui(type.Name + "." + on, on) : Ui(label, field.Name)).AddComponent(field.FieldType));
            }
        }
        return owner;
    }

    GameObject Ui(string label, string name)
    {
        // A repeated label returns the same object, so fields that map to one label share it.
        if (!objects.TryGetValue(label, out var o))
        {
            objects[label] = o = new GameObject(name);
            // Hidden is looked up by field name, so the name starts hidden in every type that uses
            // it.
            o.SetActive(!hidden.Contains(name));
        }
        return o;
    }
}
