// The host's part: what Unity does when it loads the game's scene. Each frame it prints the canvas's children,
// then reads a click as "<object> <method> [number]" and sends it to that object.
using System;
using UnityEngine;
using UnityEngine.UI;

GameObject canvas = new GameObject("Main UI Canvas");
canvas.tag = "Main UI Canvas";
new GameObject("MainPage").AddComponent<MainPage>().transform.SetParent(canvas.transform);

while (true) {
	Engine.RunFrame();
	Console.WriteLine("--- screen");
	for (int i = 0; i < canvas.transform.childCount; i++) {
		GameObject child = canvas.transform.GetChild(i).gameObject;
		Text text = child.GetComponent<Text>();
		Console.WriteLine(child.name + (text != null ? ": " + text.text : ""));
	}
	string line = Console.ReadLine();
	if (line == null) {
		break;
	}
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	try {
		GameObject.Find(words[0]).SendMessage(words[1], words.Length > 2 ? int.Parse(words[2]) : null);
	} catch (Exception e) {
		Console.WriteLine((e.InnerException ?? e).Message);
	}
}
