/*
 * The engine's part for the game's scripts, in a console: the build settings, loading a scene,
 * one frame, the buttons, the Escape key, mouse clicks on the map, and the screen as plain text.
 * The scenes themselves are not rebuilt: each field of a script gets a blank placeholder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
    /// <summary>
    /// The build settings: index, name, scripts, then each button with its listeners in order.
    /// </summary>
    public static readonly (string name, Type[] scripts, string buttons)[] BuildSettings =
    {
        ("Start", new[] { typeof(StartSc), typeof(changescript) },
            "Single: SinglePressed, scenechange(11); Two: TwoPressed, scenechange(11); Rules: scenechange(8); Confirm: scenechange(1); Exit: Exit"),
        ("Game", new[] { typeof(Game), typeof(Map), typeof(Background), typeof(changescript) },
            "EndTurn: EndTurn_Pressed; Shop: scenechange(2); Build: scenechange(3); Tech: scenechange(4); Sabotage: scenechange(6); Attack: scenechange(7); Event: scenechange(14)"),
        ("Shop", new[] { typeof(Shop) }, "Buy: Buy_Pressed"),
        ("Build", new[] { typeof(Build) }, "Farm: FarmBuy; Market: CaravanBuy"),
        ("Tech", new[] { typeof(Tech) },
            "BTC: LTC_pressed; UA: UA_pressed; UD: UD_pressed; UF: UF_pressed; UG: UG_pressed; BBC: LBC_pressed"),
        ("Surrender", new[] { typeof(Surrender), typeof(changescript) }, "Menu: scenechange(0)"),
        ("Sabotage", new[] { typeof(Sabotage) },
            "LU: LU_pressed; BU: BU_pressed; BEF: BEF_pressed; AEC: AEC_pressed; PEF: PEF_pressed"),
        ("Attack", new[] { typeof(Attack), typeof(ClickObject), typeof(Map) }, "A: AttackorDefense_Pressed; B: Back_Pressed"),
        ("Rules", new[] { typeof(Rules) }, "n: n_pressed; p: p_pressed"),
        ("AI", new[] { typeof(AI), typeof(changescript) }, "Confirm: scenechange(1)"),
        ("Waiting", new[] { typeof(Waiting) }, "Confirm: Confirm_Pressed"),
        ("NationChoose", new[] { typeof(NationChoose), typeof(changescript) },
            "bal: Balrok_pressed; bul: Buldan_pressed; cas: Cast_pressed; nc: Ncontinue_Pressed; SN: scenechange(13)"),
        ("Playerfirstscreen", new[] { typeof(changescript) }, "Start: scenechange(1)"),
        ("SpecialNation", new[] { typeof(SpecialNation), typeof(changescript) },
            "au: aupressed; ad: adpressed; du: dupressed; dd: ddpressed; fu: fupressed; fd: fdpressed; gu: gupressed; gd: gdpressed; bu: bupressed; bd: bdpressed; c: cpressed, scenechange(11)"),
        ("events", new[] { typeof(events) }, "button1: button1pressed; button2: button2presssed"),
    };

    static readonly Type[] placeholderTypes = { typeof(Text), typeof(Button), typeof(InputField), typeof(Image), typeof(Sprite), typeof(GameObject) };

    /// <summary>
    /// One tile for each land of the starting land lists, in ascending order, named by its number.
    /// </summary>
    public static readonly GameObject[] Tiles = Helper.defLandNumbers1.Concat(Helper.defLandNumbers2)
        .Concat(Helper.defSLandNumbers1).Concat(Helper.defSLandNumbers2)
        .Concat(Helper.defVLandNumbers1).Concat(Helper.defVLandNumbers2)
        .OrderBy(n => n).Select(n =>
        {
            GameObject tile = new GameObject(n.ToString());
            tile.transform.position = Place(n);
            return tile;
        }).ToArray();

    List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    readonly List<KeyValuePair<string, object>> controls = new List<KeyValuePair<string, object>>();

    public Host(int scene)
    {
        SceneManager.sceneNames = BuildSettings.Select(s => s.name).ToList();
        SceneManager.requested = null;
        Physics.colliders.Clear();
        foreach (GameObject tile in Tiles)
        {
            Physics.colliders.Add(new BoxCollider { transform = tile.transform, size = new Vector3(0.65f, 0.79f, 0) });
        }
        Load(scene);
    }

    static Vector3 Place(int land)
    {
        return new Vector3(Helper.ObjectX[land % 8], Helper.ObjectY[(land - 1) / 8], 0);
    }

    /// <summary>
    /// OnDestroy on the scene being left; the new scene's scripts with their placeholders, tiles
    /// and buttons; Awake, then Start, on every script; then one frame.
    /// </summary>
    void Load(int index)
    {
        Unload();
        var settings = BuildSettings[index];
        SceneManager.activeScene = new Scene { buildIndex = index, name = settings.name };
        scripts = settings.scripts.Select(t => (MonoBehaviour)Activator.CreateInstance(t)).ToList();
        controls.Clear();
        foreach (MonoBehaviour script in scripts)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!placeholderTypes.Contains(field.FieldType))
                {
                    continue;
                }
                object placeholder = field.FieldType == typeof(GameObject) ? new GameObject(field.Name)
                    : field.FieldType == typeof(Sprite) ? new Sprite { name = field.Name }
                    : Activator.CreateInstance(field.FieldType);
                field.SetValue(script, placeholder);
                controls.Add(new KeyValuePair<string, object>(field.Name, placeholder));
            }
            if (script is Map map)
            {
                map.players = Tiles;
            }
        }
        foreach (string entry in settings.buttons.Split("; "))
        {
            string[] parts = entry.Split(": ");
            Button button = Find<Button>(parts[0]);
            if (button == null)
            {
                button = new Button();
                controls.Add(new KeyValuePair<string, object>(parts[0], button));
            }
            foreach (string listener in parts[1].Split(", "))
            {
                string[] call = listener.TrimEnd(')').Split('(');
                MonoBehaviour target = scripts.First(s => s.GetType().GetMethod(call[0]) != null);
                MethodInfo method = target.GetType().GetMethod(call[0]);
                object[] arguments = call.Length > 1 ? new object[] { int.Parse(call[1]) } : null;
                button.onClick.AddListener(() => Invoke(method, target, arguments));
            }
        }
        foreach (MonoBehaviour script in scripts)
        {
            Call(script, "Awake");
        }
        foreach (MonoBehaviour script in scripts)
        {
            Call(script, "Start");
        }
        Frame();
    }

    /// <summary>OnDestroy on the loaded scene's scripts, as when the scene is left or the application quits.</summary>
    public void Unload()
    {
        foreach (MonoBehaviour script in scripts)
        {
            Call(script, "OnDestroy");
        }
    }

    static void Call(MonoBehaviour script, string message)
    {
        MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        if (method != null)
        {
            Invoke(method, script, null);
        }
    }

    /// <summary>As the engine does, an exception that a script throws is logged and the game goes on.</summary>
    static void Invoke(MethodInfo method, MonoBehaviour script, object[] arguments)
    {
        try
        {
            method.Invoke(script, arguments);
        }
        catch (TargetInvocationException exception)
        {
            UnityEngine.Debug.Log(exception.InnerException.GetType().Name + ": " + exception.InnerException.Message);
        }
    }

    /// <summary>
    /// Update on every script with this frame's input; then the scene that was asked for, if any.
    /// </summary>
    void Frame()
    {
        foreach (MonoBehaviour script in scripts)
        {
            Call(script, "Update");
        }
        Input.keyDown = null;
        Input.mouseButtonDown = null;
        if (SceneManager.requested is int next)
        {
            SceneManager.requested = null;
            Load(next);
        }
    }

    T Find<T>(string name) where T : class
    {
        return controls.Where(c => c.Key == name).Select(c => c.Value as T).FirstOrDefault(c => c != null);
    }

    /// <summary>
    /// Runs one command, then one frame: a button's name presses it; "type FIELD TEXT" fills an
    /// input field; "esc" is the Escape key; "click N" is a mouse click on land N. Returns what
    /// went wrong, or an empty string.
    /// </summary>
    public string Run(string command)
    {
        string name = command.Trim();
        string[] words = name.Split(' ', 3);
        InputField field = words.Length > 1 ? Find<InputField>(words[1]) : null;
        Button button = Find<Button>(name);
        int land;
        if (words[0] == "esc")
        {
            Input.keyDown = KeyCode.Escape;
        }
        else if (words[0] == "click" && words.Length > 1 && int.TryParse(words[1], out land) && land >= 1 && land <= 64)
        {
            Input.mousePosition = Place(land);
            Input.mouseButtonDown = 0;
        }
        else if (words[0] == "type" && field != null)
        {
            field.text = words.Length > 2 ? words[2] : string.Empty;
        }
        else if (button != null)
        {
            if (!button.interactable)
            {
                return name + " is off and can't be pressed";
            }
            button.onClick.Invoke();
        }
        else
        {
            return "Unknown command: " + command;
        }
        Frame();
        return string.Empty;
    }

    /// <summary>
    /// The screen as plain text: the scene, its texts, buttons, input fields, objects shown or
    /// hidden, image sprites, the objects instantiated in it, and what was logged.
    /// </summary>
    public string Screen()
    {
        Scene scene = SceneManager.GetActiveScene();
        StringBuilder screen = new StringBuilder("== " + scene.buildIndex + " " + scene.name + " ==\n");
        foreach (KeyValuePair<string, object> control in controls)
        {
            string value = control.Value is Text text ? text.text.Replace("\n", "\n    ")
                : control.Value is Button button ? (button.interactable ? "on" : "off")
                : control.Value is InputField field ? "[" + field.text + "]"
                : control.Value is GameObject shown ? (shown.activeSelf ? "shown" : "hidden")
                : control.Value is Image image ? (image.sprite == null ? "no sprite" : image.sprite.name)
                : null;
            if (value != null)
            {
                screen.Append(control.Value.GetType().Name + " " + control.Key + ": " + value + "\n");
            }
        }
        foreach (GameObject made in scene.objects)
        {
            screen.Append("Object " + made.name + " at (" + made.transform.position.x + ", " + made.transform.position.y + ")\n");
        }
        foreach (string message in UnityEngine.Debug.messages)
        {
            screen.Append("Log: " + message + "\n");
        }
        UnityEngine.Debug.messages.Clear();
        return screen.ToString();
    }
}
