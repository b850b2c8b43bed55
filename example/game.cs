/*
 * Builds the whole scene in code, attaches the game's scripts, wires their public fields by name
 * and maps button names to their handlers, all before any frame runs. Commands then change the
 * device (screen size, gyroscope support, attitude) or run frames: wait steps Engine.frame in 1/30
 * s steps, and tap calls a button's handler or the OnMouseDown of a shown object, then runs one
 * frame. After each command the log lines that the frames wrote are drained and their repeats
 * counted. They are followed by a listing of the shown objects or, before the first wait, by the
 * device settings, since no script has started yet.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the scene in code with the game's scripts, wires their public
/// fields by name, runs the frames and takes typed commands (screen, gyro, aim, wait, tap).
/// </summary>
public class game
{
    /// <summary>
    /// One frame's step in seconds: wait turns seconds into a whole number of these frames, so 0.1
    /// s runs 3 frames and 5 s runs 150.
    /// </summary>
    public const float frame_time = 1f / 30f;
    /// <summary>
    /// The constructor makes one cat prefab per entry in this order, and button handlers are bound
    /// for numbers 1 up to this length, so entry i is animal number i + 1.
    /// </summary>
    public static readonly string[] animals = { "Fox", "Rabbit", "Fawn Bambi", "Brown bear", "Ferocious wolf", "Raccoon", "Frog", "Squirrel", "Leopard", "Beaver", "Hedgehog", "Boar" };

    // One object serves the fields of two scripts that mean one thing.
    static readonly Dictionary<string, string> same_as = new Dictionary<string, string> { ["button_menu_off"] = "button_menu", ["maincamera"] = "camera" };

    public readonly giroscope giro;
    public readonly ball_script ball;
    readonly GameObject[] cats;
    /// <summary>
    /// Placeholder sprites and clips by name, so two fields of one name get the same object.
    /// </summary>
    readonly Dictionary<string, UnityEngine.Object> art = new Dictionary<string, UnityEngine.Object>();
    /// <summary>
    /// Tap looks a target's name up here before trying OnMouseDown; only exact names are keys, so
    /// an object named with "(Clone)" never matches.
    /// </summary>
    readonly Dictionary<string, Action> buttons;
    /// <summary>
    /// False until the first wait; it blocks the gyro command and decides whether command ends with
    /// the scene listing or the device settings.
    /// </summary>
    bool started;

    public game()
    {
        // Must come first: each new GameObject adds itself to Engine.scene, so without the reset a
        // second game would also hold the first game's objects, pending invokes and log lines.
        Engine.reset();
        Screen.width = 1080;
        Screen.height = 1920;
        SystemInfo.supportsGyroscope = true;
        // Sets the gyroscope to the attitude that makes the camera look level and straight ahead,
        // pitch 0 and yaw 0.
        aim(0f, 0f);

        // Prefabs wait under an inactive holder: they neither run nor show; their clones do.
        GameObject prefabs = new GameObject("prefabs");
        prefabs.SetActive(false);
        GameObject explosion_prefab = make("explosion", prefabs);
        explosion_prefab.AddComponent<explosion>();
        // Instantiate maps a reference to the source object onto the clone, so a cloned cat's
        // script.cat points at the clone itself, while explosion, not part of the cat, stays the
        // prefab.
        cats = animals.Select(animal =>
        {
            GameObject cat = make(animal, prefabs);
            cat.tag = "cats";
            cat_script script = cat.AddComponent<cat_script>();
            script.cat = cat;
            script.explosion = explosion_prefab;
            return cat;
        }).ToArray();
        make("pball", prefabs).AddComponent<pball_script>();
        make("radar_effect", prefabs);

        // The Renderer lets view report a WebCamTexture placed on the backdrop, together with the
        // backdrop's scale.
        GameObject backdrop = make("backdrop");
        backdrop.AddComponent<Renderer>();
        backdrop.AddComponent<camera_view>();
        GameObject camera = make("camera");
        camera.AddComponent<AudioSource>();
        camera.AddComponent<camera_view1>();
        giro = camera.AddComponent<giroscope>();
        GameObject ball_object = make("ball");
        ball_object.AddComponent<AudioSource>();
        ball = ball_object.AddComponent<ball_script>();
        make("ray_effect");
        // targetpoint_on_radar sits under radar_line, so it is shown only while radar_line is
        // active.
        make("targetpoint_on_radar", make("radar_line"));
        // The text_ names get a Text component from make; the button_ names are plain objects that
        // tap reaches through the buttons table.
        foreach (string name in new[] { "text_now", "text_pokeball", "button_menu", "button_ball_active", "button_ball_deactive" }) make(name);
        // panel makes the parent, then one child per name under it; each child follows its panel's
        // visibility because activeInHierarchy checks every parent.
        panel("panel_cat_description", null, "image_cat", "text_cat_name", "text_cat_description", "text_check_collection", "button_ok");
        GameObject menu = panel("panel_menu_collection", null, "text_coins", "button_back", "button_video_ads", "button_private_policy");
        // The phone and tablet grids hold the same cat buttons with _ph and _pad endings; both
        // endings share one handler below.
        panel("panel_center_iphone", menu, grid("ph"));
        panel("panel_center_ipad", menu, grid("pad"));
        panel("panel_description", menu, "img_cat_description", "text_name", "text_description", "button_description_close");
        panel("panel_please_rate", null, "button_rate_yes", "button_rate_no");
        panel("panel_intro", null, "button_intro");
        GameObject canvas = make("canvas");
        intro opening = canvas.AddComponent<intro>();
        canvas.AddComponent<reclam_controller>();
        // Only these three are wired; cat_script gets its two fields set directly above, and no
        // other script's fields are set by this constructor.
        foreach (MonoBehaviour script in new MonoBehaviour[] { giro, ball, opening }) wire(script);

        buttons = new Dictionary<string, Action>
        {
            ["button_menu"] = giro.button_menu,
            ["button_ball_active"] = ball.buttonballactive_,
            ["button_ball_deactive"] = ball.buttonballnoactive,
            ["button_ok"] = ball.button_ok,
            ["button_back"] = giro.button_back,
            ["button_rate_yes"] = giro.button_rate_yes,
            ["button_rate_no"] = giro.button_rate_no,
            ["button_video_ads"] = giro.button_video_ads,
            ["button_private_policy"] = giro.button_private_policy,
            ["button_description_close"] = giro.button_description_close,
            ["button_intro"] = opening.button_intro,
        };
        // Binds giroscope's button_cat1 to button_cat12 by name; CreateDelegate throws
        // ArgumentException when one is absent or doesn't fit Action, so giroscope needs one
        // parameterless void method per animal.
        for (int i = 1; i <= animals.Length; i++)
        {
            Action handler = (Action)Delegate.CreateDelegate(typeof(Action), giro, "button_cat" + i);
            buttons["button_cat" + i + "_ph"] = handler;
            buttons["button_cat" + i + "_pad"] = handler;
        }
    }

    /// <summary>
    /// grid("ph") gives button_cat1_ph, no_cat1_ph, button_cat2_ph and so on: 24 names for 12
    /// animals.
    /// </summary>
    static string[] grid(string kind) => Enumerable.Range(1, animals.Length).SelectMany(i => new[] { "button_cat" + i + "_" + kind, "no_cat" + i + "_" + kind }).ToArray();

    /// <summary>An object of the scene; texts and images get their UI component by their name.</summary>
    static GameObject make(string name, GameObject parent = null)
    {
        GameObject made = new GameObject(name);
        if (name.StartsWith("text_")) made.AddComponent<Text>();
        // The "im" prefix catches both image_cat and img_cat_description; the RectTransform
        // replaces the plain Transform before the Image is added.
        if (name.StartsWith("im")) { made.AddComponent<RectTransform>(); made.AddComponent<Image>(); }
        // Setting the parent keeps the world rotation, which here is the identity, so a new child
        // starts unturned under its parent.
        if (parent != null) made.transform.parent = parent.transform;
        return made;
    }

    static GameObject panel(string name, GameObject parent, params string[] children)
    {
        GameObject made = make(name, parent);
        foreach (string child in children) make(child, made);
        return made;
    }

    /// <summary>Sets a script's public fields, as the scene does in Unity: each to the object of its name.</summary>
    void wire(MonoBehaviour script)
    {
        // DeclaredOnly skips fields a script inherits, and static fields are never touched, so the
        // scripts' static counters keep their own values.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            // A field named maincamera gets the object named camera and button_menu_off gets
            // button_menu; every other field looks up its own name.
            string name = same_as.TryGetValue(field.Name, out string other) ? other : field.Name;
            // Any GameObject[] field gets the twelve cat prefabs, whatever its name.
            if (field.FieldType == typeof(GameObject[])) field.SetValue(script, cats);
            else if (field.FieldType == typeof(GameObject) && name != "currect_cat") field.SetValue(script, find(name));
            else if (field.FieldType == typeof(Text)) field.SetValue(script, find(name).GetComponent<Text>());
            else if (field.FieldType == typeof(Sprite)) field.SetValue(script, asset<Sprite>(name));
            else if (field.FieldType == typeof(AudioClip)) field.SetValue(script, asset<AudioClip>(name));
        }
    }

    T asset<T>(string name) where T : UnityEngine.Object, new()
    {
        if (!art.ContainsKey(name)) art[name] = new T { name = name };
        return (T)art[name];
    }

    /// <summary>A clone answers to its original's name too.</summary>
    static bool named(GameObject o, string name) => o.name == name || o.name == name + "(Clone)";

    /// <summary>The object of that name, shown or not.</summary>
    public GameObject find(string name) => Engine.scene.Find(o => named(o, name)) ?? throw new ArgumentException("no " + name + " in the scene");

    /// <summary>
    /// Either the exact name or its clone counts, but only while the object and every parent are
    /// active.
    /// </summary>
    public bool shown(string name) => Engine.scene.Any(o => named(o, name) && o.activeInHierarchy);

    /// <summary>Turns the device so that the camera looks at that pitch and yaw.</summary>
    public void aim(float pitch, float yaw)
    {
        // Undoes camera_view1's mapping, which turns Euler(90, 0, 0) onto (x, y, -z, -w) of the
        // attitude; negating z and w again here means the camera ends at Euler(pitch, yaw, 0), so
        // aim 10 100 lists the camera at pitch 10 yaw 100.
        Quaternion view = Quaternion.Inverse(Quaternion.Euler(90f, 0f, 0f)) * Quaternion.Euler(pitch, yaw, 0f);
        Input.gyro.attitude = new Quaternion(view.x, view.y, -view.z, -view.w);
    }

    public void wait(float seconds)
    {
        // Rounds to whole frames: 5 s is 150 frames and 0.1 s is 3, while anything under half a
        // frame runs none yet still marks the game started.
        for (int i = 0; i < Math.Round(seconds / frame_time); i++) Engine.frame(frame_time);
        started = true;
    }

    /// <summary>Taps a shown button (its handler) or a shown object (OnMouseDown), then runs a frame.</summary>
    public string tap(string name)
    {
        GameObject target = Engine.scene.Find(o => named(o, name) && o.activeInHierarchy);
        // Tells a hidden object from an unknown name; only the exact name is checked here, so a
        // hidden clone is reported as not here.
        if (target == null) return Engine.scene.Any(o => o.name == name) ? name + " is hidden: not tapped\n" : "no " + name + " here\n";
        // A table handler wins. Otherwise every script on the object with an OnMouseDown is
        // called, because Count runs through them all, and zero means none had one. A method that
        // throws is logged by Engine.call and still counts as a tap.
        if (buttons.TryGetValue(target.name, out Action handler)) handler();
        else if (target.GetComponents<MonoBehaviour>().Count(b => Engine.call(b, "OnMouseDown")) == 0) return name + " does nothing when tapped\n";
        // One frame lets the tap take effect: Update and due Invokes run, and destroyed objects
        // leave the scene before the screen is listed.
        wait(frame_time);
        return "";
    }

    /// <summary>Runs one typed command; answers with what happened, then the screen.</summary>
    public string command(string line)
    {
        // Splits off the command word; tap takes the whole rest as one name, so names with spaces
        // work, while numbers come from the rest split on runs of spaces.
        string[] words = line.Trim().Split(' ', 2);
        string[] args = words.Length > 1 ? words[1].Split(' ', StringSplitOptions.RemoveEmptyEntries) : new string[0];
        // A missing argument throws IndexOutOfRangeException and a malformed one FormatException,
        // both out of command; the invariant culture reads 0.5 the same under any locale.
        float number(int i) => float.Parse(args[i], CultureInfo.InvariantCulture);
        string answer = "";
        switch (words[0])
        {
            // The cast truncates, so 1536.9 gives 1536.
            case "screen": Screen.width = (int)number(0); Screen.height = (int)number(1); break;
            case "gyro":
                // camera_view1 reads supportsGyroscope only in its Start, so the setting is
                // refused once frames have run; any word other than on turns it off.
                if (started) answer = "the gyroscope is looked for at the start only\n";
                else SystemInfo.supportsGyroscope = args[0] == "on";
                break;
            case "aim": aim(number(0), number(1)); break;
            case "wait": wait(number(0)); break;
            // With no name, tap looks for "" and answers that nothing of that name is here.
            case "tap": answer = tap(words.Length > 1 ? words[1].Trim() : ""); break;
            default: answer = "commands: screen W H, gyro on|off, aim PITCH YAW, wait SECONDS, tap NAME\n"; break;
        }
        // Log lines are drained on each command, so an answer holds just what this command's
        // frames wrote.
        string happened = counted(Engine.output);
        Engine.output.Clear();
        return answer + happened + (started ? counted(view()) : "screen " + Screen.width + "x" + Screen.height + ", gyro " + (SystemInfo.supportsGyroscope ? "on" : "off") + "; nothing runs before the first wait\n");
    }

    /// <summary>Each shown object by name, with its words, picture, texture or angles.</summary>
    List<string> view()
    {
        List<string> lines = new List<string>();
        foreach (GameObject shown in Engine.scene.Where(o => o.activeInHierarchy))
        {
            string line = "  " + shown.name;
            if (shown.GetComponent<Text>() is Text text) line += ": \"" + text.text + "\"";
            if (shown.GetComponent<Image>() is Image image) line += ": picture " + (image.sprite == null ? "none" : image.sprite.name);
            if (shown.GetComponent<Renderer>()?.material.mainTexture is WebCamTexture camera)
                line += ": " + camera.name + (camera.isPlaying ? " playing" : "") + string.Format(CultureInfo.InvariantCulture, ", scale {0} {1} {2}", shown.transform.localScale.x, shown.transform.localScale.y, shown.transform.localScale.z);
            Vector3 angles = shown.transform.rotation.eulerAngles;
            // Angles come from the world rotation, in 0..360, rounded to whole degrees; they are
            // listed when pitch or yaw is not zero, for every clone, and for the camera even when
            // it looks level.
            if (angles.x != 0f || angles.y != 0f || shown.name.EndsWith("(Clone)") || shown.GetComponent<camera_view1>() != null) line += string.Format(CultureInfo.InvariantCulture, " at pitch {0:0} yaw {1:0}", angles.x, angles.y);
            lines.Add(line);
        }
        return lines;
    }

    /// <summary>The lines in order of first appearance, each repeat counted.</summary>
    static string counted(List<string> lines) =>
        string.Concat(lines.GroupBy(line => line).Select(same => same.Key + (same.Count() > 1 ? " (x" + same.Count() + ")" : "") + "\n"));
}
