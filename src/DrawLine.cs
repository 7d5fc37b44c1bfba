/*
 * Draws a line in immediate-mode GUI by stretching and rotating a shared 1x1 white texture.
 * Overloads fill in the content color or width 1 and all end in the two-point, color, width
 * version. That version saves the GUI matrix and color and restores them after drawing.
 */
using System;
using UnityEngine;

[Serializable]
public class DrawLine : MonoBehaviour
{
	[NonSerialized]
	public static Texture2D lineTex;
	
	public static void DrawLine2(Rect rect)
	{
		DrawLine2(rect, GUI.contentColor, 1f);
	}
	
	public static void DrawLine2(Rect rect, Color color)
	{
		DrawLine2(rect, color, 1f);
	}
	
	public static void DrawLine2(Rect rect, float width)
	{
		DrawLine2(rect, GUI.contentColor, width);
	}
	
	public static void DrawLine2(Rect rect, Color color, float width)
	{
		// The rect is taken as a diagonal from its top-left to its opposite corner.
		DrawLine2(new Vector2(rect.x, rect.y), new Vector2(rect.x + rect.width, rect.y + rect.height), color, width);
	}
	
	public static void DrawLine2(Vector2 pointA, Vector2 pointB)
	{
		DrawLine2(pointA, pointB, GUI.contentColor, 1f);
	}
	
	public static void DrawLine2(Vector2 pointA, Vector2 pointB, Color color)
	{
		DrawLine2(pointA, pointB, color, 1f);
	}
	
	public static void DrawLine2(Vector2 pointA, Vector2 pointB, float width)
	{
		DrawLine2(pointA, pointB, GUI.contentColor, width);
	}
	
	public static void DrawLine2(Vector2 pointA, Vector2 pointB, Color color, float width)
	{
		Matrix4x4 matrix = GUI.matrix;
		// Created on first use and reused by later draws.
		if (!lineTex)
		{
			lineTex = new Texture2D(1, 1);
			lineTex.SetPixel(0, 0, Color.white);
			lineTex.Apply();
		}
		Color savedColor = GUI.color;
		GUI.color = color;
		// Vector3.Angle is unsigned; for A(0,10) to B(10,0) it gives 45, negated to -45 because A
		// lies lower.
		float angle = Vector3.Angle(pointB - pointA, Vector2.right);
		if (!(pointA.y <= pointB.y))
		{
			angle = - angle;
		}
		// Stretches the unit texture to length by width before rotating it about pointA.
		GUIUtility.ScaleAroundPivot(new Vector2((pointB - pointA).magnitude, width), new Vector2(pointA.x, pointA.y + 0.5f));
		GUIUtility.RotateAroundPivot(angle, pointA);
		GUI.DrawTexture(new Rect(pointA.x, pointA.y, 1f, 1f), lineTex);
		GUI.matrix = matrix;
		GUI.color = savedColor;
	}
	
	public virtual void Main()
	{
	}
}
