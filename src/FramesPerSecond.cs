/*
 * Shows the average frame rate on a sibling text mesh, refreshed every updateInterval seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class FramesPerSecond : MonoBehaviour
{
	public float updateInterval;

	private tk2dTextMesh textMesh;

	private float accum;

	private int frames;

	private float timeleft;

	public FramesPerSecond()
	{
		updateInterval = 0.5f;
	}

	public void Start()
	{
		timeleft = updateInterval;
		textMesh = (tk2dTextMesh)GetComponent(typeof(tk2dTextMesh));
	}

	public void Update()
	{
		timeleft -= Time.deltaTime;
		// Sums per-frame rates scaled by timeScale; frames of 0.02 and 0.04 s average (50+25)/2 =
		// 37.5.
		accum += Time.timeScale / Time.deltaTime;
		frames++;
		if (!(timeleft > 0f))
		{
			textMesh.text = "FPS: " + (accum / frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0f;
			frames = 0;
		}
	}

	public void Main()
	{
	}
}
