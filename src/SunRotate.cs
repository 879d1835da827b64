/*
 * Turns this object 10 degrees per second about its local down axis while the game is unpaused.
 */
using System;
using UnityEngine;

[Serializable]
public class SunRotate : MonoBehaviour
{
	public SunRotate()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Time.timeScale == 1)
		{
			transform.Rotate(Vector3.down * Time.deltaTime * 10f);
		}
	}

	public virtual void Main()
	{
	}
}
