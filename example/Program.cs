// The phone: loads "menu", then reads touches, keys and button clicks from standard input, one command a line,
// until its end or Application.Quit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	static readonly Dictionary<string, Vector2> yonler = new Dictionary<string, Vector2> {
		{ "up", new Vector2(0, 1) }, { "down", new Vector2(0, -1) }, { "left", new Vector2(-1, 0) }, { "right", new Vector2(1, 0) }
	};

	public static void Main() {
		Sahneler.Kaydet();
		Engine.Load("menu");
		string satir;
		while (!Engine.QuitAsked && (satir = Console.ReadLine()) != null) {
			Komut(satir);
		}
	}

	public static void Komut(string satir) {
		string[] p = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (p.Length == 0 ? "" : p[0]) {
			case "frames":
				for (int i = int.Parse(p[1]); i > 0; i--) Engine.Frame();
				break;
			case "swipe":
				Kaydir(yonler[p[1]], 150);
				break;
			case "tap":
				Kaydir(Vector2.zero, 0);
				break;
			case "key":
				Engine.Frame(null, Enum.Parse<KeyCode>(p[1], true));
				break;
			case "click":
				Tikla(p[1]);
				break;
			case "show":
				Goster();
				break;
			case "":
				break;
			default:
				Console.WriteLine("unknown command: " + satir);
				break;
		}
	}

	// A finger goes down, moves four steps of adim pixels, a frame each, and lifts.
	public static void Kaydir(Vector2 yon, float adim) {
		Vector2 nokta = new Vector2(540 - yon.x * 2 * adim, 960 - yon.y * 2 * adim);
		Dokun(TouchPhase.Began, nokta);
		for (int i = 0; i < 4 && adim > 0; i++) {
			nokta = new Vector2(nokta.x + yon.x * adim, nokta.y + yon.y * adim);
			Dokun(TouchPhase.Moved, nokta);
		}
		Dokun(TouchPhase.Ended, nokta);
	}

	static void Dokun(TouchPhase faz, Vector2 nokta) {
		Engine.Frame(new[] { new Touch { phase = faz, position = nokta } });
	}

	// As a UI button: the public method of the scene's behaviour that has it, then the frame it happens in.
	public static void Tikla(string ad) {
		MonoBehaviour hedef = Engine.Objects.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>()
			.FirstOrDefault(m => m.GetType().GetMethod(ad) != null);
		if (hedef == null) {
			Console.WriteLine("no button " + ad + " in " + Engine.Scene);
			return;
		}
		hedef.GetType().GetMethod(ad).Invoke(hedef, BindingFlags.DoNotWrapExceptions, null, null, null);
		Engine.Frame();
	}

	public static void Goster() {
		Console.WriteLine("scene " + Engine.Scene);
		foreach (GameObject g in Engine.Objects.Where(g => g.activeSelf)) {
			IEnumerable<string> neler = g.components.Select(c =>
				c is Text t && t.enabled ? t.text :
				c is Camera k && k.enabled ? "camera on" :
				c is SkinnedMeshRenderer r ? r.material.mainTexture?.name :
				c is Animator a ? a.state : null).Where(s => s != null);
			Console.WriteLine("  " + g.name + " " + g.transform.position + " " + string.Join(" | ", neler));
		}
	}
}
