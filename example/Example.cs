// The start: plays the engine's part. It builds what a scene would hold, then plays frames.
using System;
using System.Collections.Generic;
using UnityEngine;

// Wires a popup to fresh game objects, with the command-line arguments as its welcome lines, and
// adds a frame counter. It then plays 360 frames of 1/60 s, six seconds in all, and prints the
// state every 30 frames. One frame runs before the coroutine starts, so each component's Start has
// already run.
CharacterPopup popup = new GameObject().AddComponent<CharacterPopup>();
popup.group = new GameObject().transform;
popup.balloon = new GameObject().transform;
popup.textMesh = popup.balloon.gameObject.AddComponent<tk2dTextMesh>();
popup.welcomeLines = new List<string>(args);
GameObject counter = new GameObject();
tk2dTextMesh fpsText = counter.AddComponent<tk2dTextMesh>();
counter.AddComponent<FramesPerSecond>();
MonoBehaviour.Frame(1f / 60);
popup.StartCoroutine(popup.CharacterLine(popup.PickRandomLine(popup.welcomeLines)));
for (int frame = 1; frame <= 360; frame++)
{
	MonoBehaviour.Frame(1f / 60);
	if (frame % 30 == 0)
	{
		Console.WriteLine($"{frame / 60f:f1} s: x {popup.group.position.x}, balloon {popup.balloon.localScale.x} \"{popup.textMesh.text}\", {fpsText.text}");
	}
}
DrawLine.DrawLine2(new Vector2(20, 200), new Vector2(120, 100));
var drawn = GUI.drawn[0];
foreach (float x in new[] { drawn.rect.x, drawn.rect.x + 1 })
{
	// Shows where the matrix recorded with the draw sends the drawn rect's left edge, and the
	// point one unit right of it, at y + 0.5.
	Console.WriteLine($"line end drawn at {System.Numerics.Vector2.Transform(new(x, drawn.rect.y + 0.5f), drawn.matrix.value)}");
}
