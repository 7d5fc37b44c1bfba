/*
 * Slides a character group in from the left, grows a speech balloon showing a line, holds it, then
 * shrinks the balloon and slides the group back. Start parks the group 1200 units left with the
 * balloon collapsed. CharacterLine plays the sequence and then starts RemoveCharacter. The
 * animating flag makes any line requested before removal finishes get dropped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CharacterPopup : MonoBehaviour
{
	public Transform balloon;
	
	public tk2dTextMesh textMesh;
	
	public tk2dSprite characterSprite;
	
	public Transform group;
	
	public List<string> welcomeLines;
	
	public List<string> randomLines;
	
	public List<string> epicLines;
	
	public List<string> nearCaptureLines;
	
	public List<string> captureLines;
	
	public bool animating;
	
	public bool smallScreen;
	
	public void Start()
	{
		Vector3 position = group.position;
		// The group is parked offscreen here; each slide in is matched by an equal slide out in
		// RemoveCharacter.
		position.x -= 1200;
		group.position = position;
		balloon.localScale = Vector3.zero;
		// Non-tablet screens get a 900 slide and a 1.2 balloon instead of 1200 and 1.0.
		if (!MainMenu.tablet)
		{
			smallScreen = true;
		}
	}
	
	public virtual string PickRandomLine(List<string> list)
	{
		// An empty list yields null; the int Range overload excludes its upper bound, so the index
		// stays within 0..Count-1.
		if (list.Count > 0)
		{
			return list[UnityEngine.Random.Range(0, list.Count)];
		}
		return null;
	}
	
	public virtual IEnumerator CharacterLine(string line)
	{
		// A call while animating does nothing, since the flag stays set about 5 seconds (0.8 + 3 +
		// 0.2 + 1).
		if (!animating)
		{
			float xDistance = 0;
			if (smallScreen)
			{
				xDistance = 900;
			}
			else
			{
				xDistance = 1200;
			}
			iTween.MoveBy(group.gameObject, new Hashtable
			{
				{"amount", new Vector3(xDistance, 0f, 0f)}
			});
			animating = true;
			// The balloon only grows once the slide has had time to finish.
			yield return new WaitForSeconds(0.8f);
			Vector3 balloonScale = default(Vector3);
			if (smallScreen)
			{
				balloonScale = new Vector3(1.2f, 1.2f, 1f);
			}
			else
			{
				balloonScale = new Vector3(1f, 1f, 1f);
			}
			iTween.ScaleTo(balloon.gameObject, new Hashtable
			{
				{"scale", balloonScale},
				{"time", 0.5f}
			});
			textMesh.text = line;
			yield return new WaitForSeconds(3f);
			// Runs as a separate coroutine.
			StartCoroutine(RemoveCharacter());
		}
		yield return null;
	}
	
	public virtual IEnumerator RemoveCharacter()
	{
		float xDistance = 0;
		if (smallScreen)
		{
			xDistance = 900;
		}
		else
		{
			xDistance = 1200;
		}
		iTween.ScaleTo(balloon.gameObject, new Hashtable
		{
			{"scale", new Vector3(0f, 0f, 1f)},
			{"time", 0.3f}
		});
		yield return new WaitForSeconds(0.2f);
		iTween.MoveBy(group.gameObject, new Hashtable
		{
			{"amount", new Vector3(- xDistance, 0f, 0f)},
			{"easeType", "easeInQuad"}
		});
		yield return new WaitForSeconds(1f);
		// Cleared only after the slide back, which allows the next line.
		animating = false;
		yield return null;
	}
	
	public virtual void Main()
	{
	}
}
