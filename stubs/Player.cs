// A plain stand-in for the Unity player: runs the scenes from typed commands, prints each screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Player {
    public static string prefsPath = "playerprefs.txt", pressed, next;
    public static List<GameObject> objects = new List<GameObject>();
    public static List<string> texts = new List<string>();
    public static TextWriter output;

    public static void Main () => Run(Console.In, Console.Out);

    public static void Run (TextReader input, TextWriter output) {
        Player.output = output;
        Time.timeScale = 1;
        Input.held = false;
        next = "startup";
        string shown = null, line = "frames 2";
        do {
            string command = line.Split(' ')[0], arg = line.Substring(command.Length).Trim();
            int frames = command == "frames" ? int.Parse(arg) : 2;
            if (command == "click") pressed = arg;
            if (command == "down" || command == "move") Input.mousePosition = new Vector3(float.Parse(arg.Split(' ')[0]), float.Parse(arg.Split(' ')[1]), 0);
            if (command == "down") Input.held = Input.down = true;
            if (command == "up") Input.held = false;
            if (command == "hit") CallAll("OnCollisionEnter", new Collision());
            if (command == "trigger") CallAll("OnTriggerExit", new Collider { name = arg });
            if (command == "background") CallAll("OnApplicationPause", true);
            for (int i = 0; i < frames; i++) Frame();
            pressed = null;
            GameObject ball = objects.Find(o => o.name == "ball");
            string screen = "screen: " + string.Join(" ", texts).Replace("\n", " / ");
            if (ball != null) screen += " | ball at " + ball.transform.position;
            if (screen != shown) output.WriteLine(shown = screen);
        } while ((line = input.ReadLine()) != null);
    }

    static void Frame () {
        if (next != null) {
            string scene = next;
            next = null;
            objects.Clear();
            if (scene == "startup") new GameObject(scene).AddComponent<startup>();
            if (scene == "mainMenu") new GameObject(scene).AddComponent<mainMenu>();
            if (scene == "level") new GameObject("ball").AddComponent<Rigidbody>().gameObject.AddComponent<ballScript>();
            CallAll("Start");
        }
        CallAll("Update");
        // FixedUpdate runs exactly once after each Update, unlike Unity, which calls it on its own
        // fixed timestep, zero or more times per frame.
        CallAll("FixedUpdate");
        foreach (Rigidbody body in objects.SelectMany(o => o.components).OfType<Rigidbody>()) {
            body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
            body.velocity = body.velocity * (1 - Time.timeScale / 20);
        }
        texts.Clear();
        CallAll("OnGUI");
        Input.down = false;
    }

    static void CallAll (string method, params object[] args) => objects.ForEach(o => o.components.ForEach(c => Call(c, method, args)));

    /// <summary>
    /// Reflection GetMethod with only a name finds public methods alone, so a private Start, Update
    /// or OnGUI is never called here, whereas Unity also calls private message methods.
    /// </summary>
    public static void Call (Component script, string method, params object[] args) => script.GetType().GetMethod(method)?.Invoke(script, args);
}
