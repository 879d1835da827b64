/*
 * Holds an inspector-assigned GUIText label and a counter i; every method body is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class Loading : MonoBehaviour
{
	public GUIText label;

	public int i;

	public Loading()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void animation()
	{
	}

	public virtual void Main()
	{
	}
}
