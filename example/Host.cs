/*
 * Stands in for the Unity editor and player around the scene scripts. Open hands the player the
 * scene list and Build, then loads the scene at once. Build adds the script whose class bears the
 * scene's name, the scene's extra objects and arrays, and fills each empty Inspector reference.
 * Nothing runs until the first frame, which Begin, a wait step or a button step starts, so field
 * steps given before these are set before Start. Step reads one command-line step, Frame moves the
 * player on by a fixed 0.02 seconds of real time, and Print writes the scene's state to the
 * console.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the part that Unity does for the scripts: builds each scene in code from the real classes,
/// fills the Inspector references, runs the frames and presses the buttons.
/// </summary>
public static class Host
{
    /// <summary>The build settings: a scene for each script, its build index its place here.</summary>
    public static readonly string[] Scenes = { "ChangeScene", "thoatra", "dieukhiengioithieu", "dieukhien", "Controller", "play", "xoay",
        "co_dinh", "nhin", "di_chuyen", "keotha", "GameController", "Honghoc", "dieu_khien_vien_dan", "chuoidan", "thu_lerp", "motvien", "Co_dinh_dan" };
    /// <summary>
    /// Real seconds per frame; a wait step turns its seconds into a count of these frames.
    /// </summary>
    const float FrameTime = 0.02f;
    /// <summary>
    /// Instance fields of any access, so private fields marked SerializeField are reached as well
    /// as public ones.
    /// </summary>
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>The script that the scene is named after.</summary>
    public static MonoBehaviour script;
    /// <summary>
    /// Whether the first frame, and with it each script's Start, has run since the last Open.
    /// </summary>
    static bool begun;

    /// <summary>Starts the player afresh on that scene; its Start waits for the first frame.</summary>
    public static void Open(string scene)
    {
        // float.Parse, int.Parse and Convert.ChangeType follow the current culture, so this makes
        // "1.5" read as one and a half on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Player.scenes = Scenes;
        Player.build = Build;
        Player.quitting = false;
        Time.timeScale = 1f;
        begun = false;
        // LoadScene only marks the scene as pending; Load builds it now, so steps can set fields
        // and find objects before any frame runs.
        SceneManager.LoadScene(scene);
        Player.Load();
    }

    static void Build(string scene)
    {
        // The class is looked up by the scene's name in the scripts' assembly, e.g. scene "xoay"
        // adds a component of class xoay.
        script = (MonoBehaviour)new GameObject(scene).AddComponent(typeof(ShipCamera).Assembly.GetType(scene));
        switch (scene)
        {
            case "GameController":
                // Makes vien_dan_chuyen_dong (0) to (21), 22 objects at x 0 to 21, the same count
                // as the 22-long arrays sized below.
                Row("vien_dan_chuyen_dong ({0})", 0, 21);
                Row("xich_dan ({0})", 1, 5);
                new GameObject("tiep dan bang tay");
                new GameObject("vien_dan_san_hong_hoc");
                Size(22, "vien_dan", "diem_den");
                Size(6, "xich_dan", "diem_den_xich");
                new GameObject("camera").AddComponent<Camerahdc>();
                break;
            case "chuoidan":
                Row("vien_dan ({0})", 1, 28);
                Size(29, "s", "vien_dan", "diem_den");
                break;
            case "dieukhien":
            case "Controller":
                new GameObject("camera").AddComponent<ShipCamera>();
                break;
            case "dieu_khien_vien_dan":
                new GameObject("camera").AddComponent<Cameraviendan>();
                break;
            case "motvien":
            case "Co_dinh_dan":
                // Both colliders keep the default radius 0.5 and start 5 apart, so they trigger
                // only once the distance between them drops below 1.
                script.gameObject.AddComponent<Collider>();
                new GameObject(scene == "motvien" ? "can co dinh duoi" : "co dinh dan").AddComponent<Collider>().transform.position = new Vector3(5, 0, 0);
                break;
        }
        // An empty reference gets the object of the field's name, made if need be, with that component.
        for (int i = 0; i < Player.objects.Count; i++)
            foreach (MonoBehaviour s in Player.objects[i].GetComponents<MonoBehaviour>())
                foreach (FieldInfo f in s.GetType().GetFields(Fields))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && f.GetValue(s) == null
                        && (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType)))
                    {
                        // New objects join Player.objects, and the outer loop indexes that growing
                        // list, so scripts on objects made here get their own references filled in
                        // turn.
                        GameObject go = Find(f.Name) ?? new GameObject(f.Name);
                        // Transform needs its own case: the stub keeps a GameObject's transform
                        // out of its component list, so the general search would miss it and add a
                        // second Transform.
                        f.SetValue(s, f.FieldType == typeof(GameObject) ? go : f.FieldType == typeof(Transform) ? go.transform
                            : go.GetComponents<Component>().FirstOrDefault(f.FieldType.IsInstanceOfType) ?? go.AddComponent(f.FieldType));
                    }
    }

    /// <summary>
    /// Makes one object per n from from to to, both ends included, named by format and placed at
    /// (n, 0, 0).
    /// </summary>
    static void Row(string format, int from, int to)
    {
        for (int n = from; n <= to; n++)
            new GameObject(string.Format(format, n)).transform.position = new Vector3(n, 0, 0);
    }

    static void Size(int length, params string[] arrays)
    {
        foreach (string name in arrays)
        {
            // Only public fields are found; each named field gets a new array of its element type
            // and that length, with every slot empty.
            FieldInfo f = script.GetType().GetField(name);
            f.SetValue(script, Array.CreateInstance(f.FieldType.GetElementType(), length));
        }
    }

    /// <summary>An object of the scene by name, active or not.</summary>
    public static GameObject Find(string name) => Player.objects.FirstOrDefault(o => o.name == name);

    /// <summary>The scene's first frame, if it has not run yet.</summary>
    public static void Begin()
    {
        if (!begun) Frame();
    }

    static void Frame()
    {
        begun = true;
        Player.Frame(FrameTime);
    }

    /// <summary>
    /// One step of the command line: wait=SECONDS, FIELD=VALUE, OBJECT.FIELD=VALUE, pick:N, METHOD or METHOD:ARG.
    /// </summary>
    public static void Step(string step)
    {
        // After Application.Quit, every later step is ignored.
        if (Player.quitting) return;
        string[] pair = step.Split('=', 2);
        if (pair[0] == "wait")
        {
            // E.g. wait=3.1 gives 3.1 / 0.02 = 155 frames; the 1e-3 stops float error just above
            // 155 from rounding up to 156. These are real seconds: timeScale only scales the time
            // each frame reports.
            for (int n = (int)Math.Ceiling(float.Parse(pair[1]) / FrameTime - 1e-3); n > 0 && !Player.quitting; n--) Frame();
        }
        else if (pair.Length == 2)
        {
            // The last dot splits object from member, so "a.b.c=1" sets c on the object named
            // "a.b"; with no dot the scene script is the target.
            int dot = pair[0].LastIndexOf('.');
            GameObject go = dot < 0 ? script.gameObject : Find(pair[0].Substring(0, dot));
            string member = pair[0].Substring(dot + 1);
            // The object, then its transform, then its components are tried in that order; the
            // first with a public field or property of that name gets the value.
            object target = dot < 0 ? script : go == null ? null
                : new object[] { go, go.transform }.Concat(go.GetComponents<Component>()).FirstOrDefault(c => Member(c, member) != null);
            MemberInfo found = target == null ? null : Member(target, member);
            if (found is FieldInfo f) f.SetValue(target, Parse(pair[1], f.FieldType));
            else if (found is PropertyInfo p) p.SetValue(target, Parse(pair[1], p.PropertyType));
            else Debug.LogError("nothing to set for " + pair[0]);
        }
        else
        {
            // A button press needs Start to have run first, as it would in Unity.
            Begin();
            string[] call = step.Split(':', 2);
            // Only public instance methods count as buttons; text after the colon is parsed to the
            // first parameter's type.
            MethodInfo m = script.GetType().GetMethod(call[0], BindingFlags.Instance | BindingFlags.Public);
            try
            {
                // pick is checked before the script's methods; setting the first active Dropdown's
                // value fires onValueChanged only when the value changes.
                if (call[0] == "pick") UnityEngine.Object.FindObjectOfType<Dropdown>().value = int.Parse(call[1]);
                else if (m == null) Debug.LogError("no button for " + call[0]);
                else m.Invoke(script, call.Length == 1 ? null : new[] { Parse(call[1], m.GetParameters()[0].ParameterType) });
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }
    }

    /// <summary>
    /// A public field wins over a property of the same name; null if neither exists.
    /// </summary>
    static MemberInfo Member(object target, string name) =>
        (MemberInfo)target.GetType().GetField(name) ?? target.GetType().GetProperty(name);

    /// <summary>
    /// A comma list becomes a Vector3 from its first three numbers, a List&lt;string&gt; or a
    /// string array; any other type goes through Convert.ChangeType, e.g. "3" for an int field.
    /// </summary>
    static object Parse(string value, Type type)
    {
        string[] list = value.Split(',');
        if (type == typeof(Vector3)) return new Vector3(float.Parse(list[0]), float.Parse(list[1]), float.Parse(list[2]));
        if (type == typeof(List<string>)) return list.ToList();
        if (type == typeof(string[])) return list;
        return Convert.ChangeType(value, type);
    }

    /// <summary>One line for each object of the scene, then the scene script's numbers and flags.</summary>
    public static void Print()
    {
        foreach (GameObject go in Player.objects)
        {
            string line = go.name + " active=" + go.active + " pos=" + go.transform.position + " rot=" + go.transform.eulerAngles;
            foreach (Component c in go.GetComponents<Component>())
            {
                line += c switch
                {
                    Animator a => " anim=" + a.state,
                    xoay x => " quay=" + x.quay,
                    Text t => " text=" + t.text,
                    Dropdown d => " value=" + d.value,
                    _ => ""
                };
                // Scripts are left out, so enabled is shown only for built-in behaviours such as
                // Animator, Text and Dropdown.
                if (c is Behaviour b && !(c is MonoBehaviour)) line += " enabled=" + b.enabled;
            }
            Console.WriteLine(line);
        }
        // Only public int, float and bool fields of the scene script are listed.
        IEnumerable<string> values = script.GetType().GetFields()
            .Where(f => f.FieldType == typeof(int) || f.FieldType == typeof(float) || f.FieldType == typeof(bool))
            .Select(f => f.Name + "=" + f.GetValue(script));
        Console.WriteLine(script.GetType().Name + ": " + string.Join(" ", values) + " timeScale=" + Time.timeScale + " scene=" + SceneManager.GetActiveScene().name);
    }
}
