/*
 * Plays stub frames at 60 per second and reads back transforms, texts, picks and recorded GUI
 * draws. These check the popup, random line picking, the frame-rate text and line drawing. Popup
 * builds a popup as the example does, plays one frame so Start runs, then starts a line. The stub
 * engine's lists and clock are static, so behaviours from earlier tests keep updating.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Point = System.Numerics.Vector2;

// The engine's state is static: the tests stay in one class, to run in turn.
public class JobsTest
{
	static CharacterPopup Popup(bool tablet)
	{
		MainMenu.tablet = tablet;
		CharacterPopup popup = new GameObject().AddComponent<CharacterPopup>();
		popup.group = new GameObject().transform;
		popup.balloon = new GameObject().transform;
		popup.textMesh = popup.balloon.gameObject.AddComponent<tk2dTextMesh>();
		Play(1);
		popup.StartCoroutine(popup.CharacterLine("hello"));
		return popup;
	}

	static void Play(int frames)
	{
		for (int frame = 0; frame < frames; frame++)
		{
			MonoBehaviour.Frame(1f / 60);
		}
	}

	[Fact]
	public void PopupSlidesInShowsItsLineAndLeaves()
	{
		CharacterPopup tablet = Popup(true);
		CharacterPopup small = Popup(false);
		Assert.Equal(Vector3.zero, small.balloon.localScale);
		// After this the tablet line has run 91 frames and the other 90.
		Play(90);
		Assert.Equal(0f, tablet.group.position.x);
		Assert.Equal(new Vector3(1f, 1f, 1f), tablet.balloon.localScale);
		Assert.Equal("hello", tablet.textMesh.text);
		Assert.Equal(-300f, small.group.position.x);
		Assert.Equal(new Vector3(1.2f, 1.2f, 1f), small.balloon.localScale);
		tablet.StartCoroutine(tablet.CharacterLine("again"));
		Play(222);
		Assert.Equal(-1200f, tablet.group.position.x);
		Assert.Equal(new Vector3(0f, 0f, 1f), tablet.balloon.localScale);
		Assert.Equal("hello", tablet.textMesh.text);
		Assert.False(tablet.animating);
	}

	[Fact]
	public void PickRandomLineGivesAnyEntryOrNull()
	{
		CharacterPopup popup = Popup(true);
		List<string> lines = new List<string> { "a", "b" };
		HashSet<string> picked = new HashSet<string>();
		// If picks are even, missing one of two entries in 50 tries has a chance of 2 in 2^50.
		for (int pick = 0; pick < 50; pick++)
		{
			picked.Add(popup.PickRandomLine(lines));
		}
		Assert.Equal(new HashSet<string>(lines), picked);
		Assert.Null(popup.PickRandomLine(new List<string>()));
	}

	[Fact]
	public void FramesPerSecondShowsTheAverageRate()
	{
		GameObject counter = new GameObject();
		tk2dTextMesh text = counter.AddComponent<tk2dTextMesh>();
		counter.AddComponent<FramesPerSecond>();
		Play(30);
		Assert.Equal("FPS: 60.00", text.text);
	}

	[Fact]
	public void DrawLineRunsFromAToBAndRestoresTheGui()
	{
		Matrix4x4 matrix = GUI.matrix;
		Color color = GUI.color;
		Color red = new Color { r = 1f, a = 1f };
		DrawLine.DrawLine2(new Vector2(20f, 200f), new Vector2(120f, 100f), red, 3f);
		Assert.InRange(Point.Distance(DrawnEnd(), new Point(120f, 100f)), 0f, 1f);
		Assert.Equal(red, GUI.drawn[GUI.drawn.Count - 1].color);
		// Drawing must leave GUI.matrix and GUI.color as it found them, or later GUI calls would
		// be transformed or tinted too.
		Assert.Equal(matrix, GUI.matrix);
		Assert.Equal(color, GUI.color);
		DrawLine.DrawLine2(new Rect(20f, 100f, 100f, 100f));
		Assert.InRange(Point.Distance(DrawnEnd(), new Point(120f, 200f)), 0f, 1f);
	}

	static Point DrawnEnd()
	{
		var drawn = GUI.drawn[GUI.drawn.Count - 1];
		// Uses the matrix stored with that draw, since GUI.matrix itself is restored afterwards.
		return Point.Transform(new Point(drawn.rect.x + 1f, drawn.rect.y + 0.5f), drawn.matrix.value);
	}
}
