// Stand-in for the Unity engine: only the members called here, a player loop and no renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Numerics;

namespace UnityEngine;

public class Object
{
	/// <summary>
	/// Only a null check here; Unity's also gives false for a destroyed object.
	/// </summary>
	public static implicit operator bool(Object value)
	{
		return value != null;
	}
}

public class Component : Object
{
	public GameObject gameObject;

	public Transform transform
	{
		get { return gameObject.transform; }
	}

	public Component GetComponent(Type type)
	{
		return gameObject.components.Find(type.IsInstanceOfType);
	}
}

public class Transform : Component
{
	public Vector3 position;

	public Vector3 localScale = new Vector3(1f, 1f, 1f);
}

public class GameObject : Object
{
	public Transform transform;

	internal List<Component> components = new();

	public GameObject()
	{
		transform = AddComponent<Transform>();
	}

	/// <summary>
	/// Unity calls Awake here at once; this stub never calls Awake.
	/// </summary>
	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		if (component is MonoBehaviour behaviour)
		{
			MonoBehaviour.behaviours.Add(behaviour);
		}
		return component;
	}
}

public class MonoBehaviour : Component
{
	internal static List<MonoBehaviour> behaviours = new();

	static List<(IEnumerator routine, float due)> routines = new();

	static float now;

	bool started;

	public void StartCoroutine(IEnumerator routine)
	{
		Resume(routine);
	}

	/// <summary>
	/// Only WaitForSeconds delays; any other yield, even a routine Unity would wait for, resumes
	/// next frame.
	/// </summary>
	static void Resume(IEnumerator routine)
	{
		if (routine.MoveNext())
		{
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			routines.Add((routine, now + (wait == null ? 0f : wait.seconds)));
		}
	}

	// One frame: Start before a first Update, Update, then the coroutines due as it began.
	public static void Frame(float deltaTime)
	{
		Time.deltaTime = deltaTime;
		now += deltaTime;
		var due = routines.FindAll(entry => entry.due <= now);
		foreach (MonoBehaviour behaviour in behaviours.ToArray())
		{
			if (!behaviour.started)
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			behaviour.Call("Update");
		}
		foreach (var entry in due)
		{
			routines.Remove(entry);
			Resume(entry.routine);
		}
	}

	/// <summary>
	/// Without binding flags GetMethod finds only public methods, so a private Start or Update
	/// never runs; Unity calls both.
	/// </summary>
	void Call(string name)
	{
		GetType().GetMethod(name, Type.EmptyTypes)?.Invoke(this, null);
	}
}

public class WaitForSeconds
{
	public float seconds;

	public WaitForSeconds(float seconds)
	{
		this.seconds = seconds;
	}
}

public static class Time
{
	public static float deltaTime;

	/// <summary>
	/// Nothing reads this: unlike Unity, it scales neither deltaTime nor WaitForSeconds.
	/// </summary>
	public static float timeScale = 1f;
}

public static class Random
{
	public static int Range(int min, int max)
	{
		return System.Random.Shared.Next(min, max);
	}
}

public struct Vector2
{
	public float x, y;

	public static Vector2 right = new Vector2(1f, 0f);

	public Vector2(float x, float y)
	{
		this.x = x;
		this.y = y;
	}

	public float magnitude
	{
		get { return MathF.Sqrt(x * x + y * y); }
	}

	public static Vector2 operator -(Vector2 a, Vector2 b)
	{
		return new Vector2(a.x - b.x, a.y - b.y);
	}

	public static implicit operator Vector3(Vector2 value)
	{
		return new Vector3(value.x, value.y, 0f);
	}
}

public struct Vector3
{
	public float x, y, z;

	public static Vector3 zero = new Vector3(0f, 0f, 0f);

	public Vector3(float x, float y, float z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 operator +(Vector3 a, Vector3 b)
	{
		return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public static Vector3 operator *(Vector3 a, float b)
	{
		return new Vector3(a.x * b, a.y * b, a.z * b);
	}

	/// <summary>
	/// A zero vector gives NaN here; Unity returns 0.
	/// </summary>
	public static float Angle(Vector3 from, Vector3 to)
	{
		return MathF.Acos(Math.Clamp(Dot(from, to) / MathF.Sqrt(Dot(from, from) * Dot(to, to)), -1f, 1f)) * 180f / MathF.PI;
	}

	static float Dot(Vector3 a, Vector3 b)
	{
		return a.x * b.x + a.y * b.y + a.z * b.z;
	}
}

public struct Color
{
	public float r, g, b, a;

	public static Color white = new Color { r = 1f, g = 1f, b = 1f, a = 1f };
}

public struct Rect
{
	public float x, y, width, height;

	public Rect(float x, float y, float width, float height)
	{
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}
}

// GUI needs only 2D: a point p lands on p * value.
public struct Matrix4x4
{
	public Matrix3x2 value;
}

public class Texture : Object
{
}

public class Texture2D : Texture
{
	public Texture2D(int width, int height)
	{
	}

	public void SetPixel(int x, int y, Color color)
	{
	}

	public void Apply()
	{
	}
}

public static class GUI
{
	public static Matrix4x4 matrix = new Matrix4x4 { value = Matrix3x2.Identity };

	public static Color color = Color.white;

	public static Color contentColor = Color.white;

	// This stand-in's screen.
	public static List<(Rect rect, Texture texture, Matrix4x4 matrix, Color color)> drawn = new();

	public static void DrawTexture(Rect rect, Texture texture)
	{
		drawn.Add((rect, texture, matrix, color));
	}
}

// Each step applies after what GUI.matrix held.
public static class GUIUtility
{
	public static void ScaleAroundPivot(Vector2 scale, Vector2 pivot)
	{
		GUI.matrix.value *= Matrix3x2.CreateScale(scale.x, scale.y, new System.Numerics.Vector2(pivot.x, pivot.y));
	}

	public static void RotateAroundPivot(float angle, Vector2 pivot)
	{
		GUI.matrix.value *= Matrix3x2.CreateRotation(angle * MathF.PI / 180f, new System.Numerics.Vector2(pivot.x, pivot.y));
	}
}
