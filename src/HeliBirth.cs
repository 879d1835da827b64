/*
 * Places a pooled "Heli" object every 12 seconds of game time while unpaused, at this spawner's x
 * and z and a random height between -0.4 and 3.37.
 */
using System;
using UnityEngine;

[Serializable]
public class HeliBirth : MonoBehaviour
{
	public int nextBirth;

	public GameObject heli;

	public HeliBirth()
	{
		nextBirth = 1;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Time.timeScale == 1)
		{
			float num = UnityEngine.Random.Range(-0.4f, 3.37f);
			if (Time.time >= nextBirth)
			{
				// Truncating to int can shorten the wait: a spawn at Time.time 4.9 sets nextBirth
				// to 16.
				nextBirth = (int)(Time.time + 12f);
				GameObject gameObject = PoolManager.Spawn("Heli");
				try
				{
					gameObject.transform.position = new Vector3(base.transform.position.x, num, base.transform.position.z);
				}
				catch (Exception ex)
				{
					MonoBehaviour.print(ex.Message);
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
