// Stand-in for iTween: MoveBy and ScaleTo as linear tweens ("easeType" would change only the curve).
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public bool scale;

	public Vector3 from;

	public Vector3 to;

	public float time;

	public float elapsed;

	public static void MoveBy(GameObject target, Hashtable args)
	{
		Add(target, args, false, target.transform.position + (Vector3)args["amount"]);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Add(target, args, true, (Vector3)args["scale"]);
	}

	/// <summary>
	/// Unlike iTween, ignores any "delay" and keeps the finished component attached instead of
	/// destroying it.
	/// </summary>
	static void Add(GameObject target, Hashtable args, bool scale, Vector3 to)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.scale = scale;
		tween.from = scale ? target.transform.localScale : target.transform.position;
		tween.to = to;
		tween.time = args.ContainsKey("time") ? (float)args["time"] : 1f;
	}

	public void Update()
	{
		if (elapsed < time)
		{
			elapsed += Time.deltaTime;
			Vector3 value = elapsed < time ? from * (1f - elapsed / time) + to * (elapsed / time) : to;
			if (scale)
			{
				transform.localScale = value;
			}
			else
			{
				transform.position = value;
			}
		}
	}
}
