// Stand-in for the Unity engine, its UI and TextMeshPro: only what the plug-in calls, in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public readonly List<Component> components = new List<Component>();
		public GameObject(string name)
		{
			this.name = name;
			// This stub gives every object a RectTransform, where Unity gives a plain Transform.
			AddComponent<RectTransform>();
		}
		public RectTransform transform => (RectTransform)components[0];
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	}
	public class Component
	{
		public GameObject gameObject;
		public string name { get => gameObject.name; set => gameObject.name = value; }
		public RectTransform transform => gameObject.transform;
		// The object itself first, then its children, depth first.
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = gameObject.components.OfType<T>().ToList();
			foreach (Transform child in transform.children) found.AddRange(child.GetComponentsInChildren<T>());
			return found.ToArray();
		}
		public T GetComponentInChildren<T>() where T : Component => GetComponentsInChildren<T>().FirstOrDefault();
	}
	public class Transform : Component
	{
		public readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// Unity moves the object to the new parent; this stub only appends it to that parent's
		/// children and never removes it from the old one.
		/// </summary>
		public Transform parent { set => value?.children.Add(this); }
		public Vector3 localScale, localPosition;
	}
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}
	public struct Vector2 { public Vector2(float x, float y) { } }
	public struct Vector3 { public Vector3(float x, float y, float z) { } }
	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}
}
namespace UnityEngine.Events
{
	public class UnityEvent<T0>
	{
		Action<T0> listeners;
		public void AddListener(Action<T0> call) => listeners += call;
		public void Invoke(T0 arg0) => listeners?.Invoke(arg0);
	}
}
namespace UnityEngine.UI
{
	public class HorizontalLayoutGroup : Component { }
}
namespace TMPro
{
	public class TMP_Text
	{
		public string text;
	}
	public class TMP_InputField : UnityEngine.Component
	{
		public enum ContentType { IntegerNumber }
		public string text;
		public TMP_Text textComponent = new TMP_Text();
		public ContentType contentType;
		public int characterLimit;
		public UnityEvent<string> onEndEdit = new UnityEvent<string>();
	}
}
