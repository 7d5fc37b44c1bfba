/*
 * Holds only a static tablet flag, which the tests set per popup.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
{
	public static bool tablet;
}
