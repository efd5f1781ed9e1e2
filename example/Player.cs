// Unity's loop for the app: plays frames of 1/60 s, hands on the user's typed clicks and slider
// moves, and prints the screen as the stand-in's plain renderer: the game state, the screens and
// panels shown, each shown Text, visible sprites and the water models.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class Player
{
    /// <summary>
    /// One step of simulated time, 1/60 s; Play advances the host in steps of this size.
    /// </summary>
    public const float Frame = 1f / 60f;
    private readonly string _folder;
    private readonly TextWriter _output;
    /// <summary>
    /// The last game state written out, so Play prints a line only when the state object changes.
    /// </summary>
    private kgAGameState _state;

    public Player(string folder, TextWriter output)
    {
        _folder = folder;
        _output = output;
    }

    /// <summary>Starts the app from its intro and plays until the start screen has settled.</summary>
    public void Start()
    {
        // The host is reset with the data folder before the scenes are registered and the intro
        // scene is loaded.
        Host.Reset(_folder);
        Scenes.Start();
        Play(0.5f);
        _output.WriteLine(Render());
        // Waits at most 600 frames, that is 10 s, for a game instance whose state is the start
        // screen. The two seconds that follow let its show fade finish before the caller renders.
        for (int i = 0; i < 600 && !(kgAGame.instance != null && kgAGame.instance.state is kgStartScreenState); i++) Play(Frame);
        Play(2f);
    }

    public void Play(float seconds)
    {
        // The half-frame margin keeps float drift from adding or dropping a step. Play(2f) runs
        // exactly 120 steps: after 119 steps t is about 1.983, below 2 - 1/120, and after 120
        // steps it is not. Play(0) runs none. A quit request stops the loop early.
        for (float t = 0; t < seconds - Frame / 2 && !Host.quitRequested; t += Frame)
        {
            Host.Step(Frame);
            // The assignment inside the string updates _state, so each new state object is printed
            // once, together with the preloader's visibility.
            if (kgAGame.instance is kgGrundwasserApp app && app.state != _state)
                _output.WriteLine("-- " + (_state = app.state).GetType().Name + ", preloader " + (app.preloader.isHidden() ? "hidden" : "shown"));
        }
    }

    /// <summary>`Name.method` calls that public method on the shown object of that name; `Name.member value` sets that float.</summary>
    public void Run(string line)
    {
        // Splits the line into the "Name.member" word and an optional value, dropping repeated
        // spaces.
        string[] parts = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int dot = parts[0].IndexOf('.');
        // When the line has no dot, or starts with one, name becomes the whole line and go stays
        // null, so the "nothing shown" message is printed. "Hotspot1.show" gives the name
        // "Hotspot1" and the member "show".
        string name = dot < 1 ? line : parts[0].Substring(0, dot), member = parts[0].Substring(dot + 1);
        // Instantiated prefabs carry a "(Clone)" suffix, so both spellings match. When several
        // objects share a name, the first one found is used.
        GameObject go = dot < 1 ? null : Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>()
            .FirstOrDefault(g => g.name == name || g.name == name + "(Clone)");
        // Only components on go itself are tried, not those on its children. Any stops at the
        // first component that accepts the member, so at most one component gets the call.
        if (go == null || !go.GetComponentsInChildren<Component>(false).Where(c => c.gameObject == go).Any(c => Apply(c, member, parts)))
        {
            _output.WriteLine(go == null ? "nothing shown is called " + name : "cannot do " + line);
            return;
        }
        // Two seconds of play let the fades and trees started by the call settle before the screen
        // is rendered.
        Play(2f);
        if (Host.quitRequested) _output.WriteLine("-- quit");
    }

    /// <summary>Calls the public method, or sets the float member to the value given; false when the component has neither.</summary>
    private static bool Apply(Component c, string member, string[] parts)
    {
        Type type = c.GetType();
        // With no value, the member must be a public parameterless instance method. Its return
        // value is discarded.
        if (parts.Length == 1)
        {
            MethodInfo method = type.GetMethod(member, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            method?.Invoke(c, null);
            return method != null;
        }
        // A value is parsed with the invariant culture, so "0.5" works in every locale. Three or
        // more words, or a value that is not a number, are refused.
        if (parts.Length != 2 || !float.TryParse(parts[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float value))
            return false;
        PropertyInfo property = type.GetProperty(member, BindingFlags.Public | BindingFlags.Instance);
        FieldInfo field = type.GetField(member, BindingFlags.Public | BindingFlags.Instance);
        // A float property is preferred over a float field of the same name. Members of any other
        // type are refused.
        if (property?.PropertyType == typeof(float)) property.SetValue(c, value);
        else if (field?.FieldType == typeof(float)) field.SetValue(c, value);
        else return false;
        return true;
    }

    public string Render()
    {
        // The header names the current game state, or "intro" while there is no game or no state
        // yet.
        StringBuilder screen = new StringBuilder("== " + (kgAGame.instance?.state?.GetType().Name ?? "intro") + "\n");
        // Rendering starts from every root object and recurses into its children.
        foreach (GameObject root in Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(g => g.transform.parent == null))
            Render(root, "", screen);
        return screen.ToString().TrimEnd();
    }

    private static void Render(GameObject go, string indent, StringBuilder screen)
    {
        // Prefab instances are listed by their prefab name.
        string name = go.name.Replace("(Clone)", "");
        // A screen or panel gets a marker line, and its own contents and its children are indented
        // two spaces further. Other objects keep their parent's indent.
        string shown = go.GetComponent<kgAScreenViewController>() != null ? "[screen " + name + "]"
            : go.GetComponent<kgAPanel>() != null ? "[panel " + name + "]" : null;
        if (shown != null) screen.Append(indent + shown + "\n");
        string more = shown == null ? indent : indent + "  ";
        Text text = go.GetComponent<Text>();
        // Text longer than 90 characters is cut to 87 characters plus "...", so no printed text
        // exceeds 90 characters.
        if (text != null && text.enabled && text.text != "")
            screen.Append(more + "\"" + (text.text.Length > 90 ? text.text.Substring(0, 87) + "..." : text.text) + "\"\n");
        SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
        // A sprite faded to alpha 0 counts as not visible.
        if (sprite != null && sprite.enabled && sprite.color.a > 0) screen.Append(more + "sprite " + name + "\n");
        Image image = go.GetComponent<Image>();
        // An Image is printed only when it carries one of the two selection-highlight components.
        if (image != null && image.enabled && (go.GetComponent<kgLabLandnutzungSelectionHighlight>() != null || go.GetComponent<kgLabFlussformSelectionHighlight>() != null))
            screen.Append(more + "highlight " + name + "\n");
        kgWasserspiegelmodel water = go.GetComponent<kgWasserspiegelmodel>();
        if (water != null)
            screen.Append(more + string.Format(System.Globalization.CultureInfo.InvariantCulture, "water {0}: river {1:0.00}, groundwater {2:0.00}, {3}{4}, {5} triangles\n",
                name, water.flusswasserspiegel, water.grundwasserspiegel, water.wasserspiegelState, water.flood ? ", FLOOD" : "",
                go.GetComponentInChildren<MeshFilter>()?.mesh?.triangles.Length / 3));
        // Only children active themselves are visited. Inactive subtrees never print, and their
        // descendants are skipped with them.
        foreach (Transform child in Enumerable.Range(0, go.transform.childCount).Select(go.transform.GetChild).ToArray())
            if (child.gameObject.activeSelf) Render(child.gameObject, more, screen);
    }
}
