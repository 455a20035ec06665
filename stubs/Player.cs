// A plain stand-in for the Unity player: scenes, frames, physics and input from typed commands;
// it prints each new screen as text.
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
            string[] words = line.Split(' ', 2);
            string arg = words.Length > 1 ? words[1] : "";
            int frames = 2;
            if (words[0] == "click") pressed = arg;
            if (words[0] == "frames") frames = int.Parse(arg);
            if (words[0] == "down" || words[0] == "move") Input.mousePosition = new Vector3(float.Parse(arg.Split(' ')[0]), float.Parse(arg.Split(' ')[1]), 0);
            if (words[0] == "down") Input.held = Input.down = true;
            if (words[0] == "up") Input.held = false;
            if (words[0] == "hit") CallAll("OnCollisionEnter", new Collision());
            if (words[0] == "trigger") CallAll("OnTriggerExit", new Collider { name = arg });
            if (words[0] == "background") CallAll("OnApplicationPause", true);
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
            GameObject obj = new GameObject(scene == "level" ? "ball" : scene);
            if (scene == "startup") obj.AddComponent<startup>();
            if (scene == "mainMenu") obj.AddComponent<mainMenu>();
            if (scene == "level") obj.AddComponent<Rigidbody>();
            if (scene == "level") obj.AddComponent<ballScript>();
            CallAll("Start");
        }
        CallAll("Update");
        CallAll("FixedUpdate");
        foreach (Rigidbody body in objects.SelectMany(o => o.components).OfType<Rigidbody>()) {
            body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
            body.velocity = body.velocity * (1 - Time.timeScale / 20);
        }
        texts.Clear();
        CallAll("OnGUI");
        Input.down = false;
    }

    static void CallAll (string method, params object[] args) => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList().ForEach(s => Call(s, method, args));

    public static void Call (Component script, string method, params object[] args) => script.GetType().GetMethod(method)?.Invoke(script, args);
}
