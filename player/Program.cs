// The start: does the part of Unity's player. Holds the scene table, loads SampleScene, runs one
// frame, then reads commands from standard input, one a line, and runs one frame after each.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Runs the game's scenes from text commands: Main builds the first scene, then hands each input
/// line to Run, which runs the command and the frame it belongs to.
/// </summary>
public static class Player
{
    /// <summary>
    /// Start comes first so a scene exists before any command; the loop ends when standard input
    /// closes and ReadLine gives null.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    public static void Start()
    {
        // Engine.Load calls sceneBuilder to build each scene, so it must be set before the first
        // Load and before any LoadScene.
        SceneManager.sceneBuilder = Build;
        Engine.Load("SampleScene");
        // This first frame gives Start and Update to each shown behaviour before the first command
        // arrives.
        Engine.Frame();
    }

    /// <summary>The scene table: the behaviours each scene holds and the objects that start hidden or set.</summary>
    public static Scene Build(string name)
    {
        Scene scene;
        // Each case builds the objects named after its behaviour types. Any changes made here come
        // before the scene's first frame, so they are in place when Start runs.
        switch (name)
        {
            case "SampleScene":
                return Hide(new Scene(name, typeof(InternetAcess), typeof(Najatie_pervoh_knopki), typeof(Obratno_v_glavnoe_menu), typeof(Mouse_image)), "Net_interneta", "Net_interneta2");
            case "Sozdanie_akkaunta":
                return Hide(new Scene(name, typeof(Pered_new_accaunt), typeof(NewAkkaunt)), "Pole_new_accaunt");
            case "Loading":
                scene = new Scene(name, typeof(Loading));
                scene.Get("Loading").GetComponent<Loading>().speed = 100;
                return scene;
            case "Laboratory":
                return Hide(new Scene(name, typeof(Text_controller)), "Bunker", "Gazmav");
            case "Reshenie_urawlnenih":
                return Hide(new Scene(name, typeof(Reshenie_urawnenih)), "Replika", "Replika2");
            case "Reshenie_Urawnenih2":
                return new Scene(name, typeof(Reshenie_Urawnenih2));
            case "Reshenie_urawnenih3":
                return new Scene(name, typeof(Reshenie_Uravnenih3));
            case "Reshenie_urawnenih4":
                scene = new Scene(name, typeof(Reshenie_Urawnenih4));
                scene.Get("Swet").AddComponent<SpriteRenderer>();
                return scene;
            case "Reshenie_urawnenih5":
                scene = new Scene(name, typeof(Reshenie_Urawnenih5));
                scene.Get("Swet").AddComponent<SpriteRenderer>();
                return scene;
            case "The_End":
                return new Scene(name, typeof(Konez));
        }
        // An unknown name throws here, whether it comes from Start or from a LoadScene call during
        // a frame.
        throw new ArgumentException("no scene " + name);
    }

    /// <summary>
    /// Objects hidden here get no Start until something shows them, because Engine.Start skips
    /// inactive objects. Scene.Get makes an object for a name the scene lacks, so a misspelt name
    /// adds a new hidden object instead of failing.
    /// </summary>
    static Scene Hide(Scene scene, params string[] hidden)
    {
        foreach (string objectName in hidden)
        {
            scene.Get(objectName).SetActive(false);
        }
        return scene;
    }

    /// <summary>Runs one command as the input of the next frame, then that frame; wait runs its own frames.</summary>
    public static void Run(string line)
    {
        // Objects shown since the last frame get Start now, before the command reaches them.
        Engine.Start();
        // Splitting into at most three parts keeps spaces in typed text: "type InputName Ivan
        // Petrov" gives the field the text "Ivan Petrov".
        string[] words = line.Split(' ', 3);
        string argument = words.Length > 1 ? words[1] : "";
        GameObject target;
        switch (words[0])
        {
            case "click":
            case "enter":
            case "exit":
                target = Find(argument);
                // Find has already reported a missing object, and a hidden one gets no mouse
                // message.
                if (target != null && target.activeSelf)
                {
                    // SendMessage also reaches private handlers, such as a private OnMouseDown.
                    target.SendMessage(words[0] == "click" ? "OnMouseDown" : words[0] == "enter" ? "OnMouseEnter" : "OnMouseExit");
                }
                break;
            case "type":
                InputField field = Find(argument)?.GetComponent<InputField>();
                if (field != null)
                {
                    // "type Input1" with no text empties the field.
                    field.text = words.Length > 2 ? words[2] : "";
                }
                break;
            case "call":
                Call(argument);
                break;
            case "mouse":
                Input.mousePosition = new Vector3(Number(argument), Number(words[2]), 0);
                break;
            case "wait":
                // Wait runs its own frames instead of the single one below. For example, "wait
                // 1.6" is ceil(1.6 / 0.02 - 0.001) = 80 frames, while "wait 0" runs none.
                Engine.Wait(Number(argument));
                return;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
        Engine.Frame();
    }

    /// <summary>
    /// The invariant culture reads "1.6" with a point whatever the machine's locale; text that is
    /// not a number throws FormatException.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static GameObject Find(string objectName)
    {
        // Only the first object of that name counts.
        GameObject found = SceneManager.GetActiveScene().GetRootGameObjects().FirstOrDefault(o => o.name == objectName);
        if (found == null)
        {
            Console.WriteLine("no object " + objectName);
        }
        return found;
    }

    // Calls the public method of that name on the scene's behaviour that declares it, as a button does.
    static void Call(string methodName)
    {
        // Behaviours are searched in scene order and then component order, and the first type that
        // declares the method wins. DeclaredOnly keeps inherited public methods such as
        // StartCoroutine from matching; a method that takes parameters throws, because no
        // arguments are passed.
        foreach (MonoBehaviour behaviour in SceneManager.GetActiveScene().GetRootGameObjects().SelectMany(o => o.GetComponents<MonoBehaviour>()))
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method != null)
            {
                method.Invoke(behaviour, null);
                return;
            }
        }
        Console.WriteLine("no method " + methodName);
    }

    static void Show()
    {
        Scene scene = SceneManager.GetActiveScene();
        Console.WriteLine("show " + scene.name);
        foreach (GameObject gameObject in scene.GetRootGameObjects())
        {
            // A Text's text is used before an InputField's; an object with neither gets no text
            // part.
            string text = gameObject.GetComponent<Text>()?.text ?? gameObject.GetComponent<InputField>()?.text;
            Vector3 position = gameObject.transform.position;
            Vector3 rotation = gameObject.transform.eulerAngles;
            SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();
            // Each part is written only when it differs from the default, so a shown object at the
            // origin with no rotation, text or sprite prints just its name.
            Console.WriteLine("  " + gameObject.name
                + (gameObject.activeSelf ? "" : " hidden")
                + (text == null ? "" : " text \"" + text + "\"")
                + (position.x == 0 && position.y == 0 && position.z == 0 ? "" : " position " + Format(position.x, position.y, position.z))
                + (rotation.x == 0 && rotation.y == 0 && rotation.z == 0 ? "" : " rotation " + Format(rotation.x, rotation.y, rotation.z))
                + (sprite == null ? "" : " colour " + Format(sprite.color.r, sprite.color.g, sprite.color.b, sprite.color.a)));
        }
        // A key never set reads as 0.
        Console.WriteLine("  PlayerPrefs level " + PlayerPrefs.GetInt("level") + " hcoins " + PlayerPrefs.GetInt("hcoins"));
    }

    // Adding 0 turns a negative zero into 0.
    static string Format(params float[] values) => "(" + string.Join(", ", values.Select(v => (v + 0f).ToString("0.##", CultureInfo.InvariantCulture))) + ")";
}
