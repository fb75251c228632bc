// The example host: it does Unity's part for the scripts in src/Scripts. It puts them on objects,
// fills their Inspector fields, delivers their messages, runs frames and prints what the game shows.
using System.Reflection;
using UnityEngine;

public static class Host
{
    public const float FrameTime = 0.1f;

    // The objects that the pause scripts look up.
    public static void Start()
    {
        GameObject player = new GameObject("Player");
        player.AddComponent<CharacterMotor>();
        player.AddComponent<GunHanddle>();
        player.AddComponent<FPSInputController>();
        new GameObject("M24_Gun").AddComponent<Gun>();
        new GameObject("STAG").AddComponent<Animation>();
    }

    // An object with that script, its Inspector fields filled, then Start.
    public static GameObject Add(string script, string text = "")
    {
        // The script is looked up in the assembly that holds MonoBehaviour; an unknown name
        // throws, and Main reports it as "cannot run".
        Type type = typeof(MonoBehaviour).Assembly.GetType(script, true);
        GameObject g = new GameObject(script);
        Component c = g.AddComponent(type);
        if (script == "PlaySphere") g.AddComponent<Animation>();
        foreach (FieldInfo f in type.GetFields())
        {
            // Each GUITexture gets its own object named script.field, such as
            // AllAnimalsButton._loading, which is how the tests find it.
            if (f.FieldType == typeof(GUITexture)) f.SetValue(c, new GameObject(script + "." + f.Name).AddComponent<GUITexture>());
            if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
            // Only empty strings take the text, so values the script sets stay.
            if (f.FieldType == typeof(string) && string.IsNullOrEmpty((string)f.GetValue(c))) f.SetValue(c, text);
        }
        g.SendMessage("Start");
        return g;
    }

    // An object tagged TAG, with a Collider, enters or leaves the target's trigger.
    public static void Trigger(string message, string target, string tag)
    {
        // The entering object is named after its tag, so Find shows whether a script destroyed it.
        GameObject other = new GameObject(tag) { tag = tag };
        GameObject.Find(target).SendMessage(message, other.AddComponent<Collider>());
    }

    // The mouse is held down at that GUI point in the next frame, and released in it if up.
    public static void Tap(float x, float y, bool up = true)
    {
        Input.mousePosition = new Vector3 { x = x, y = y };
        Input.mouseHeld = true;
        Input.mouseUp = up;
    }

    public static void Frame()
    {
        // At time scale 0 time stands still, so Destroy timers wait too; at 1 each frame adds 0.1
        // s.
        Time.time += FrameTime * Time.timeScale;
        // Objects are taken out before Update, so a destroyed one gets no more messages, and <=
        // lets a Destroy due now take effect in this frame.
        GameObject.scene.RemoveAll(g => g.dieAt <= Time.time);
        GUI.drawn.Clear();
        // The scene is copied, since scripts may add or destroy objects while the messages run.
        foreach (GameObject g in GameObject.scene.ToArray()) g.SendMessage("Update");
        foreach (GameObject g in GameObject.scene.ToArray()) g.SendMessage("OnGUI");
        Input.keyUp = KeyCode.None;
        Input.mouseHeld = Input.mouseUp = false;
    }

    // Frames run until that much game time has passed; none while the game is paused.
    public static void Wait(float seconds)
    {
        // The loop stops once the time scale is 0, since time would then never reach the end.
        float end = Time.time + seconds;
        while (Time.timeScale > 0 && Time.time < end) Frame();
    }

    static string Describe(Component c)
    {
        string s = c.GetType().Name;
        if (c is Behaviour b && !b.enabled) s += " off";
        if (c is Animation a && a.played.Count > 0) s += " played " + a.played.Last() + " x" + a.played.Count;
        return s;
    }

    static void Print()
    {
        Console.WriteLine($"level: {Application.loadedLevelName}, quit: {Application.quit}, time scale: {Time.timeScale}, volume: {AudioListener.volume}");
        foreach (string d in GUI.drawn) Console.WriteLine("drawn: " + d);
        Console.WriteLine("shown: " + string.Join(", ", GameObject.scene.Where(g => g.GetComponent<GUITexture>()?.enabled == true).Select(g => g.name)));
        Console.WriteLine("objects: " + string.Join(", ", GameObject.scene.Select(g => g.name + "(" + string.Join(", ", g.components.Skip(1).Select(Describe)) + ")")));
        Console.WriteLine("sounds: " + string.Join(", ", AudioSource.played));
        Console.WriteLine("store pages asked for: " + string.Join(", ", AppstoreHandler.shownAppIDs));
    }

    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                switch (w.FirstOrDefault())
                {
                    case "add": Add(w[1], string.Join(" ", w.Skip(2))); break;
                    case "click": GameObject.Find(w[1]).SendMessage("OnMouseDown"); break;
                    case "key": Input.keyUp = Enum.Parse<KeyCode>(w[1]); break;
                    case "tap": Tap(float.Parse(w[1]), float.Parse(w[2])); break;
                    case "hold": Tap(float.Parse(w[1]), float.Parse(w[2]), false); break;
                    case "enter": Trigger("OnTriggerEnter", w[1], w[2]); break;
                    case "exit": Trigger("OnTriggerExit", w[1], w[2]); break;
                    case "wait": Wait(float.Parse(w[1])); break;
                    // Unknown and failed lines run no frame and print nothing.
                    default: Console.WriteLine("unknown line: " + line); continue;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"cannot run '{line}': {e.Message}");
                continue;
            }
            // Every accepted line gets one frame, which is when a key or tap is read.
            Frame();
            Print();
        }
    }
}
