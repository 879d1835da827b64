using System;
using UnityEngine;

/// <summary>
/// Holds the countdown in seconds and the level. The countdown falls one for each second of game
/// time while the time scale is 1, and stops at 0.
/// </summary>
[Serializable]
public class Ball : MonoBehaviour
{
	[NonSerialized]
	public static int myTime;

	[NonSerialized]
	public static int levelCnt;

	public float elapsed;

	public virtual void Update()
	{
		if (Time.timeScale == 1 && myTime > 0)
		{
			elapsed += Time.deltaTime;
			if (elapsed >= 1f)
			{
				elapsed -= 1f;
				myTime--;
			}
		}
	}
}
