// The Unity player's part: scenes, frames, clicks.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player {
	public static string	Level;
	/// <summary>
	/// Components whose Start has already been called; Frame adds each one as it starts it, so
	/// Start runs once per component instance.
	/// </summary>
	static HashSet<MonoBehaviour>	started = new();

	public static void	Main () {
		Load("MainMenu");
		Console.WriteLine(Screen());
		// Each input line is one command, and the screen is printed after the first frame and
		// after each command, until Application.quit is set or input ends.
		for (string line; !Application.quit && (line = Console.ReadLine()) != null; Console.WriteLine(Screen()))
			Type(line);
	}
	public static void	Load (string name) {
		GameObject.Scene.Clear();
		// Cleared before the new scene's Frame so that the request which led here does not load
		// the level again.
		Application.level = null;
		Level = name;
		if (name == "MainMenu") {
			var m = Make<Selectorz>("Canvas");
			Make<Button>("Play").onClick = m.Play;
			Make<Button>("Custom").onClick = m.Custom;
			Make<Button>("Quit").onClick = m.Quit;
		} else if (name == "Custom") {
			var c = Make<Custom>("Canvas");
			c.Players = Make<InputField>("Players");
			c.Circles = Make<InputField>("Circles");
			Make<Button>("Continue").onClick = c.Continue;
		} else {
			var p = Make<Play>("Canvas", 450, 800);
			p.Canvas = p.gameObject;
			p.CanvasSize = Rect(p);
			p.TitleY = Rect(p.Title = Make<Text>("Title", 450, 60));
			p.SubY = Rect(p.Sub = Make<Text>("Sub", 450, 40));
			p.SubmitButtonY = Rect(p.SubmitButton = Make<Button>("1", 150, 90));
			p.SubmitButton.onClick = p.OneCircle;
			Make<Button>("2").onClick = p.TwoCircle;
			Make<Button>("3").onClick = p.ThreeCircle;
			p.Original_Circle = Make<Circles>("Circle").gameObject;
			GameObject.Scene.Remove(p.Original_Circle);	// a prefab
		}
		Frame();
	}
	public static void	Type (string line) {
		// The added space makes w[1] exist even for a one-word line: "Circles 10" gives w[1] "10",
		// while "Circles" gives "".
		var w = (line + " ").Split(' ');
		Input.tapped = line == "tap";
		// Only the first object with that name and its first component are used; any other line,
		// such as "tap", just runs a frame.
		switch (GameObject.Scene.FirstOrDefault(g => g.name == w[0])?.components[0]) {
			case Button b: b.onClick(); break;
			case InputField f: f.text = w[1]; break;
		}
		Frame();
	}
	public static string	Screen () {
		return Level + string.Concat(Live().Select(c => "\n" + c.gameObject.name + c switch {
			Text t => ": " + t.text,
			InputField f => ": " + f.text,
			Circles => $" {Rect(c).localPosition.x},{Rect(c).localPosition.y} {Rect(c).sizeDelta.x}x{Rect(c).sizeDelta.y}",
			_ => ""
		}));
	}
	static void	Frame () {
		// Live is rebuilt on each pass, so components created in another's Start are started too,
		// all before any Update; HashSet.Add returns false for components already started.
		while (Live().FirstOrDefault(started.Add) is MonoBehaviour c)
			Call(c, "Start");
		Live().ForEach(c => Call(c, "Update"));
		Input.tapped = false;
		// A level asked for during this frame is loaded now, and Load runs the new scene's first
		// frame.
		if (Application.level != null)
			Load(Application.level);
	}
	static List<MonoBehaviour>	Live () { return GameObject.Scene.SelectMany(g => g.components).ToList(); }
	static void	Call (MonoBehaviour c, string method) { c.GetType().GetMethod(method)?.Invoke(c, null); }
	static RectTransform	Rect (MonoBehaviour c) { return (RectTransform)c.gameObject.transform; }
	static T	Make<T> (string name, float w = 0, float h = 0) where T : MonoBehaviour, new() {
		var c = new GameObject(name).AddComponent<T>();
		Rect(c).sizeDelta = new() { x = w, y = h };
		return c;
	}
}
