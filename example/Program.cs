// Does the engine's part: builds the level scene, runs Start, steps the frames, hands on the events.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Set by Load; Main and the tests read the detector's fields through it.
	/// </summary>
	public static Detector detector;
	/// <summary>
	/// Holds the object carrying the Destroy component; its destroyed flag adds "Destroy gone" to
	/// each printed line.
	/// </summary>
	static GameObject silinen;

	public static void Main(string[] args)
	{
		PlayerPrefs.SetInt("Level", int.Parse(args[0]));
		PlayerPrefs.SetInt("CurrentVehicle", int.Parse(args[1]));
		// Must be set before LoadLevel, which calls this delegate to build the scene.
		Application.load = Load;
		Application.LoadLevel(0);
		foreach (string e in args[2..])
		{
			Send(e);
			string line = e + ":";
			// Lists active GameObject fields by name and Text fields as name=text, so hiding a
			// panel or changing a label shows up in the output.
			foreach (FieldInfo field in typeof(Detector).GetFields())
			{
				object value = field.GetValue(detector);
				if (value is GameObject o && o.activeSelf)
					line += " " + field.Name;
				if (value is Text t)
					line += " " + field.Name + "=" + t.text;
			}
			Console.WriteLine(line + " GameScore=" + PlayerPrefs.GetInt("GameScore") + " LevelAcildi=" + PlayerPrefs.GetInt("LevelAcildi") + (silinen.destroyed ? " Destroy gone" : ""));
		}
	}
	static void Load(object scene)
	{
		if (scene is string)
		{
			Console.WriteLine("LoadLevel " + scene + ": not part of this project");
			return;
		}
		detector = new GameObject().AddComponent<Detector>();
		foreach (FieldInfo field in typeof(Detector).GetFields())
			if (field.FieldType == typeof(GameObject))
				field.SetValue(detector, new GameObject());
			else if (field.FieldType == typeof(Text))
				field.SetValue(detector, new GameObject().AddComponent<Text>());
		silinen = new GameObject();
		silinen.AddComponent<Destroy>();
		detector.gameObject.SendMessage("Start");
		silinen.SendMessage("Start");
	}
	static void Send(string e)
	{
		// Four frames of 0.25 s advance game time by one second before each event, firing any due
		// Invoke calls.
		for (int i = 0; i < 4; i++)
		{
			Time.Step(0.25f);
			detector.gameObject.SendMessage("Update");
		}
		if (e == "Yeniden" || e == "MenuDon")
			detector.gameObject.SendMessage(e);
		else
			detector.gameObject.SendMessage("OnTriggerEnter", new GameObject { tag = e }.AddComponent<Collider>());
	}
}
