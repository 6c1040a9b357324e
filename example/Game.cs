using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// What the engine and the phone do for the game: the start of the program, and typed lines turned
/// into a person's taps, drags and keys and into the contacts that physics would report.
/// </summary>
public static class Game
{
    /// <summary>Opens the boot scene, whose Setup loads the saved progress and opens MainMenu.</summary>
    public static void Start()
    {
        Scenes.Register();
        Engine.Start("Setup");
        Engine.Frame();
        Engine.Frame();
    }

    /// <summary>Runs one command, then one frame.</summary>
    public static void Run(string line)
    {
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (word.Length > 0 ? word[0] : "")
            {
                case "call" when word.Length == 3:
                    With(word[1], target => Call(target, word[2]));
                    break;
                case "down" when word.Length == 4:
                    With(word[1], target => Array.ForEach(target.GetComponents<IPointerDownHandler>(), handler => handler.OnPointerDown(Pointer(word))));
                    break;
                case "drag" when word.Length == 4:
                    With(word[1], target => Array.ForEach(target.GetComponents<IDragHandler>(), handler => handler.OnDrag(Pointer(word))));
                    break;
                case "up" when word.Length == 2:
                    With(word[1], target => Array.ForEach(target.GetComponents<IPointerUpHandler>(), handler => handler.OnPointerUp(new PointerEventData())));
                    break;
                case "select" when word.Length == 2:
                    With(word[1], target => Array.ForEach(target.GetComponents<ISelectHandler>(), handler => handler.OnSelect(new BaseEventData())));
                    break;
                case "slider" when word.Length == 3:
                    With(word[1], target => Slide(target, Number(word[2])));
                    break;
                case "axis" when word.Length == 3:
                    Engine.Axes[word[1]] = Number(word[2]);
                    break;
                case "hit" when word.Length == 3:
                    With(word[1], one => With(word[2], other => Hit(one, other)));
                    break;
                case "wait" when word.Length == 2:
                    float frames = Number(word[1]) * 60;
                    for (int frame = 1; frame < frames; frame++)
                        Engine.Frame();
                    break;
                case "show" when word.Length == 1:
                    Show();
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
        catch (FormatException)
        {
            Console.WriteLine("not a number in: " + line);
        }
        Engine.Frame();
    }

    /// <summary>The first object of that name on the screen, as a tap or a contact would find it.</summary>
    public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.activeSelf && o.name == name);

    static void With(string name, Action<GameObject> act)
    {
        var target = Find(name);
        if (target == null)
            Console.WriteLine("no object " + name);
        else
            act(target);
    }

    static PointerEventData Pointer(string[] word) => new PointerEventData { position = new Vector2(Number(word[2]), Number(word[3])) };

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static string Text(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);

    /// <summary>A tap on a UI button whose click runs this public method of the object's scripts.</summary>
    static void Call(GameObject target, string method)
    {
        foreach (var script in target.GetComponents<MonoBehaviour>())
        {
            var found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
            if (found != null)
            {
                found.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
                return;
            }
        }
        Console.WriteLine("no method " + method + " on " + target.name);
    }

    /// <summary>Moves the slider; the method bound to it runs.</summary>
    static void Slide(GameObject target, float value)
    {
        if (target.GetComponent<Slider>() == null)
            Console.WriteLine("no slider on " + target.name);
        else
        {
            target.GetComponent<Slider>().value = value;
            target.GetComponent<Binding>()?.run();
        }
    }

    /// <summary>Physics reports a contact: each object hears of the other's collider.</summary>
    static void Hit(GameObject one, GameObject other)
    {
        if (one.GetComponent<Collider2D>() == null || other.GetComponent<Collider2D>() == null)
            Console.WriteLine("no collider on " + one.name + " or " + other.name);
        else
        {
            one.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
            other.SendMessage("OnTriggerEnter2D", one.GetComponent<Collider2D>());
        }
    }

    /// <summary>The screen: every active object, where it is and what it shows.</summary>
    static void Show()
    {
        Console.WriteLine("scene " + Engine.Scene + ", quality " + QualitySettings.GetQualityLevel() + ", volume " + Text(AudioListener.volume));
        foreach (var shown in Engine.Objects.Where(o => o.activeSelf))
        {
            var parts = new List<string> { shown.name, "(" + Text(shown.transform.position.x) + ", " + Text(shown.transform.position.y) + ")" };
            foreach (var component in shown.GetComponents<Component>())
            {
                if (component is UnityEngine.UI.Text text)
                    parts.Add("text \"" + text.text + "\"");
                else if (component is SpriteRenderer renderer && renderer.sprite != null)
                    parts.Add("sprite " + renderer.sprite.name);
                else if (component is Image image && image.sprite != null)
                    parts.Add("sprite " + image.sprite.name);
                else if (component is Animator animator)
                    parts.Add("animator Menu " + Text(animator.GetFloat("Menu")) + ", Menu1 " + Text(animator.GetFloat("Menu1")));
                else if (component is Slider slider)
                    parts.Add("slider " + Text(slider.value));
                else if (component is Button button)
                    parts.Add((bool)typeof(Button).GetField("pressed", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(button) ? "pressed" : "released");
            }
            Console.WriteLine(string.Join(" ", parts));
        }
    }
}

/// <summary>A UI event bound in the scene: a press on this object, or a change of its slider, runs the bound method.</summary>
public class Binding : MonoBehaviour, IPointerDownHandler
{
    public Action run;

    public void OnPointerDown(PointerEventData eventData) => run();
}
