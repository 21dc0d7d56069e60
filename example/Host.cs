// The engine's part of the game: reads host events, one per line, and runs the frame loop.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Every reply, error line and show listing goes through this writer. It is public and
    /// writable, so a caller can swap in another TextWriter before calling Run or Do.
    /// </summary>
    public static TextWriter output = Console.Out;

    public static void Run(TextReader input)
    {
        string line;
        while ((line = input.ReadLine()) != null && line.Trim() != "quit") Do(line);
        Engine.Quit();
    }

    public static void Do(string line)
    {
        // Only spaces separate words, and runs of them collapse, so a blank line returns at once.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        var rest = words.Skip(1).ToArray();
        switch (words[0])
        {
            case "wait":
                // Seconds become whole fixed steps: wait 1 gives 1 / 0.02 = 50 calls to
                // Engine.Step, while wait 0.001 rounds 0.05 down to no step at all.
                for (int frames = (int)Math.Round(Number(rest[0]) / Scene.FrameTime); frames > 0; frames--) Engine.Step(Scene.FrameTime);
                break;
            case "key":
                Engine.PressKey(rest[0]);
                break;
            case "axis":
                Engine.SetAxis(rest[0], Number(rest[1]));
                break;
            case "mouse":
                WithObject(rest, (target, args) => Engine.PointAt(target, int.Parse(args[0])));
                break;
            case "enter":
            case "exit":
                // The longest leading name is the trigger, and the words left over must name the
                // other object. So enter UnhideTrigger Player calls TriggerEnter with
                // UnhideTrigger and then Player.
                WithObject(rest, (trigger, args) => WithObject(args, (other, _) =>
                {
                    if (words[0] == "enter") Engine.TriggerEnter(trigger, other);
                    else Engine.TriggerExit(trigger, other);
                }));
                break;
            case "send":
                // Only the word after the method name is passed on, converted by Argument; any
                // further words are dropped.
                WithObject(rest, (target, args) => target.SendMessage(args[0], args.Length > 1 ? Argument(args[1]) : null));
                break;
            case "show":
                WithObject(rest, (target, _) => Show(target));
                break;
            default:
                output.WriteLine("error: unknown command " + words[0]);
                break;
        }
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>
    /// Parsing tries int, then invariant float, then keeps the word itself: 3 gives an int, 2.5 a
    /// float and Player a string.
    /// </summary>
    static object Argument(string word) =>
        int.TryParse(word, out var whole) ? whole :
        float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out var real) ? real : (object)word;

    // The longest run of leading words that names a scene object (names may hold spaces), then the rest.
    static void WithObject(string[] words, Action<GameObject, string[]> action)
    {
        // The longest prefix is tried first: for Main Camera 0 it tries all three words, then
        // finds Main Camera and hands the remaining word 0 to the action.
        for (int n = words.Length; n > 0; n--)
        {
            var found = Engine.Lookup(string.Join(" ", words.Take(n)));
            if (found != null)
            {
                action(found, words.Skip(n).ToArray());
                return;
            }
        }
        output.WriteLine("error: no object named " + string.Join(" ", words));
    }

    static void Show(GameObject target)
    {
        output.WriteLine(target.name + " active = " + target.activeSelf);
        foreach (var component in target.GetComponents<Component>())
            for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                const BindingFlags declared = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
                foreach (var field in type.GetFields(declared))
                    output.WriteLine(component.GetType().Name + "." + field.Name + " = " + Format(field.GetValue(component)));
                // Properties are read only from types in UnityEngine namespaces other than
                // Transform, and indexers are skipped because GetValue with no arguments cannot
                // read them.
                if (type.Namespace != null && type.Namespace.StartsWith("UnityEngine") && type != typeof(Transform))
                    foreach (var property in type.GetProperties(declared).Where(p => p.GetIndexParameters().Length == 0))
                        output.WriteLine(component.GetType().Name + "." + property.Name + " = " + Format(property.GetValue(component)));
            }
    }

    /// <summary>
    /// Case order matters: string is matched before IEnumerable so text is not split into
    /// characters. Dictionaries arrive as enumerables whose KeyValuePair items print as key=value,
    /// and 1.23456f prints as 1.235.
    /// </summary>
    static string Format(object value) => value switch
    {
        null => "null",
        string text => text,
        float number => number.ToString("0.###", CultureInfo.InvariantCulture),
        Quaternion rotation => rotation.eulerAngles.ToString(),
        UnityEngine.Object thing => thing.name,
        IEnumerable items => string.Join(", ", items.Cast<object>().Select(Format)),
        _ when value.GetType().Name.StartsWith("KeyValuePair") => Format(value.GetType().GetProperty("Key").GetValue(value)) + "=" + Format(value.GetType().GetProperty("Value").GetValue(value)),
        _ => value.ToString(),
    };
}
