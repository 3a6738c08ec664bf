// Does the engine's part: reads commands, one a line, builds the scene from them and runs the stand-in engine's
// frames. The commands are listed in the README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program {
	public static void Main () {
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			try {
				Run(line);
			}
			catch (Exception e) {
				Console.WriteLine("error in \"" + line + "\": " + e.Message);
			}
	}

	public static void Run (string line) {
		List<string> a = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();
		if (a.Count == 0 || a[0].StartsWith("#"))
			return;
		GameObject target = a.Count > 1 ? GameObject.Find(a[1]) : null;
		switch (a[0]) {
			case "new":
				GameObject created = new GameObject(a[1]);
				foreach (string component in a.Skip(2))
					created.AddComponent(TypeNamed(component));
				break;
			case "set":
				FieldInfo field = Field(a[2], a[3]);
				field.SetValue(Found(target, a[1]).GetComponent(TypeNamed(a[2])), Parse(field.FieldType, a[4]));
				break;
			case "pos":
				target.transform.position = Vector(a[2]);
				break;
			case "load":
				Engine.Load(int.Parse(a[1]));
				break;
			case "frames":
				for (int i = int.Parse(a[1]); i > 0; i--)
					Engine.Frame();
				break;
			case "click":
				Run("press " + a[1]);
				Engine.released = GameObject.Find(a[1]);
				Engine.Frame();
				break;
			case "press":
				Engine.pressed = Found(target, a[1]);
				Engine.Frame();
				break;
			case "release":
				Engine.released = Found(target, a[1]);
				Engine.Frame();
				break;
			case "key":
				Engine.keys.Add(Enum.Parse<KeyCode>(a[1]));
				Engine.Frame();
				break;
			case "mouse":
				Input.mousePosition = new Vector3(Number(a[1]), Number(a[2]), 0);
				Engine.Frame();
				break;
			case "touch":
				Input.touches = new[] { new Touch { position = new Vector2(Number(a[1]), Number(a[2])), phase = Enum.Parse<TouchPhase>(a[3]) } };
				Engine.Frame();
				break;
			case "type":
				Engine.typedAt = new Vector2(Number(a[1]), Number(a[2]));
				Engine.typed = a.Count > 3 ? a[3] : "";
				Engine.Frame();
				break;
			case "button":
				Engine.clickedAt = new Vector2(Number(a[1]), Number(a[2]));
				Engine.Frame();
				break;
			case "screen":
				Screen.width = int.Parse(a[1]);
				Screen.height = int.Parse(a[2]);
				break;
			case "show":
				if (a.Count > 3)
					Console.WriteLine(a[1] + " " + a[2] + "." + a[3] + " = " + Show(Field(a[2], a[3]).GetValue(Found(target, a[1]).GetComponent(TypeNamed(a[2])))));
				else
					Console.WriteLine(Describe(Found(target, a[1])));
				break;
			case "list":
				foreach (GameObject g in Engine.scene)
					Console.WriteLine(g.name + " at " + g.transform.position);
				break;
			default:
				throw new ArgumentException("unknown command " + a[0]);
		}
	}

	static GameObject Found (GameObject target, string name) {
		return target ?? throw new ArgumentException("no object " + name);
	}

	static FieldInfo Field (string component, string name) {
		return TypeNamed(component).GetField(name) ?? throw new ArgumentException("no field " + component + "." + name);
	}

	// A game script by its class name, else an engine component such as TextMesh, Camera or Rigidbody.
	static Type TypeNamed (string name) {
		return typeof(TicTacToe).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + name) ?? throw new ArgumentException("no component " + name);
	}

	static object Parse (Type type, string value) {
		if (type == typeof(Vector3))
			return Vector(value);
		if (type == typeof(GameObject))
			return GameObject.Find(value);
		if (type == typeof(Transform))
			return GameObject.Find(value).transform;
		if (typeof(UnityEngine.Object).IsAssignableFrom(type)) {
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = value;
			return asset;
		}
		return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}

	static float Number (string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static Vector3 Vector (string text) {
		float[] xyz = text.Split(',').Select(Number).ToArray();
		return new Vector3(xyz[0], xyz[1], xyz[2]);
	}

	static string Show (object value) {
		if (value is UnityEngine.Object)
			return ((UnityEngine.Object)value).name;
		if (value is IDictionary)
			return string.Join(" ", ((IDictionary)value).Keys.Cast<object>().OrderBy(k => k).Select(k => k + ":" + ((IDictionary)value)[k]));
		return value == null ? "none" : value.ToString();
	}

	static string Describe (GameObject g) {
		string line = g.name + " at " + g.transform.position + " angles " + g.transform.eulerAngles;
		if (g.transform.parent != null)
			line += " parent " + g.transform.parent.name;
		line += " renderer " + (g.renderer.enabled ? "on" : "off") + " texture " + Show(g.renderer.material.mainTexture) + " collider " + (g.collider.enabled ? "on" : "off");
		if (g.GetComponent<TextMesh>() != null)
			line += " text \"" + g.GetComponent<TextMesh>().text + "\"";
		if (g.GetComponent<Rigidbody>() != null)
			line += " velocity " + g.GetComponent<Rigidbody>().velocity;
		return line;
	}
}
