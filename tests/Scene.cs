/*
 * Runs lines of command text through Program.Run while capturing what the engine writes to
 * Console.Out, then reads scene objects back for assertions. Run sends every line through Printed,
 * which routes the console into a StringWriter and restores it in a finally block, so a failing
 * command still gives the console back. Board builds a level 3, 4 or 5 board by sending one list
 * of commands through that same path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's commands as a user types them.
public static class Scene {
	// Returns what the engine printed.
	public static string Run (params string[] lines) {
		return Printed(() => Array.ForEach(lines, Program.Run));
	}

	public static string Printed (Action action) {
		StringWriter printed = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(printed);
		try {
			action();
		}
		finally {
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	public static T Get<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	public static string Texture (string name) {
		Texture texture = GameObject.Find(name).renderer.material.mainTexture;
		// A renderer with no main texture gives null rather than a name.
		return texture == null ? null : texture.name;
	}

	public static int Count (string name) {
		return Engine.scene.Count(g => g.name == name);
	}

	public static Hashtable Cells { get { return Get<TicTacToe>("TicTacToe").cubeArray; } }

	// A board of level 3, 4 or 5 as its scene holds it, with each side's ability, after its first frame.
	public static void Board (int level, int oAbility, int xAbility) {
		// Level 3 uses "OnClickBox" and "featureBox", level 4 uses "OnClickBox1" and
		// "featureBox1", and level 5 uses the names ending in 2.
		string cube = level == 3 ? "OnClickBox" : "OnClickBox" + (level - 3), box = level == 3 ? "featureBox" : "featureBox" + (level - 3);
		// Static fields carry over between tests, so they are reset before each board is built.
		OnClickBox.player = OnClickBox1.player = OnClickBox2.player = null;
		OnClickBox.featureID = OnClickBox1.featureID = OnClickBox2.featureID = 0;
		onPlayer1.player1Text = "Player 1";
		onPlayer2.player2Text = "Player 2";
		List<string> lines = new List<string> { "load " + level, "new 3dx", "new 3do", "new \"Main Camera\" Camera moveCamera",
			"new TicTacToe TicTacToe whichWinner", "new Creator createXO", "set Creator createXO xPrefab 3dx", "set Creator createXO oPrefab 3do",
			"new PlayerAbility " + box, "set PlayerAbility featureBox oAbility " + oAbility, "set PlayerAbility featureBox xAbility " + xAbility,
			"new turnText TextMesh", "new abilityTex" };
		for (int i = 0; i < 27; i++) {
			// The id is three digits from 0 to 2, so the 27 cells are distinct. For example, i=5
			// gives 2, 0 and 1, which is "201", and i=13 gives "111", the centre cell, which alone
			// gets gameChangerScript.
			string id = "" + i % 3 + i / 9 + i / 3 % 3;
			lines.Add("new " + id + " " + cube + (id == "111" ? " gameChangerScript" : ""));
			lines.Add("pos " + id + " " + id[0] + "," + id[1] + "," + id[2]);
			foreach (string field in new[] { "myClip", "myClip2", "texNull", "texDoubleTrouble", "texReset", "texGameChanger", "texSwitcheroo" })
				lines.Add("set " + id + " " + cube + " " + field + " " + field);
		}
		// A single frame runs the first frame after setup, as the Board comment promises.
		lines.Add("frames 1");
		Run(lines.ToArray());
	}
}
