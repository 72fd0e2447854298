// A plain stand-in for the Unity engine, not rebuilt: only the members that the scripts and the example call.
using System;
using System.Collections.Generic;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
	public class Object
	{
		public bool destroyed;
		/// <summary>
		/// Only sets a flag at once, unlike Unity, which destroys the object after the current
		/// Update loop.
		/// </summary>
		public static void Destroy(Object obj) => obj.destroyed = true;
	}
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		List<Component> components = new();
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		/// <summary>
		/// A missing method is skipped silently here, unlike Unity's default SendMessage, which
		/// logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components)
			{
				var method = component.GetType().GetMethod(methodName, Instance | Public | NonPublic);
				method?.Invoke(component, value == null ? null : new[] { value });
			}
		}
	}
	public class Component : Object
	{
		public GameObject gameObject { get; set; }
	}
	public class Collider : Component
	{
	}
	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time) => Time.due.Add((Time.time + time, () => gameObject.SendMessage(methodName)));
	}
	public static class Time
	{
		public static float time, deltaTime;
		internal static List<(float, Action)> due = new();
		public static void Step(float frame)
		{
			deltaTime = frame;
			time += frame;
			foreach (var call in due.FindAll(call => call.Item1 <= time))
			{
				due.Remove(call);
				call.Item2();
			}
		}
	}
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}
	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
	public static class Random
	{
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}
	public static class Application
	{
		public static int loadedLevel;
		public static Action<object> load;
		public static void LoadLevel(int index) => load(loadedLevel = index);
		public static void LoadLevel(string name) => load(name);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
