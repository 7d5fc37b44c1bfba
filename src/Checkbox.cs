/*
 * Holds sprite names, a checked state and a product code.
 */
using System;
using UnityEngine;

[Serializable]
public class Checkbox : MonoBehaviour
{
	public string uncheckedSprite;
	
	public string checkedSprite;
	
	public bool @checked;
	
	public string productCode;
	
	public virtual void Main()
	{
	}
}
