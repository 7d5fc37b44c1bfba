// Stand-in for 2D Toolkit: tk2dTextMesh holds the text a renderer would draw.
using System;
using UnityEngine;

[Serializable]
public class tk2dTextMesh : MonoBehaviour
{
	public string text;
}

[Serializable]
public class tk2dSprite : MonoBehaviour
{
}
