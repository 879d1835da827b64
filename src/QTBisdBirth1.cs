/*
 * Spawns a pooled bird every 3 seconds of game time while unpaused, at this spawner's x and z and
 * a random height between -0.4 and 3.37. The pool name depends on which of ten 60-unit bands of
 * Ball.myTime, from 600 down to 1, the current value falls in. All branches share one nextBirth
 * timer, so moving into a new band does not reset the wait.
 */
using System;
using UnityEngine;

[Serializable]
public class QTBisdBirth1 : MonoBehaviour
{
	/// <summary>
	/// The game time, in whole seconds, at which the next bird may spawn. It starts at 1, so the
	/// first spawn waits until Time.time reaches 1.
	/// </summary>
	public int nextBirth;

	public GameObject bird1;

	public GameObject bird2;

	public GameObject bird3;

	public GameObject bird4;

	public GameObject bird5;

	public GameObject bird6;

	public GameObject bird7;

	public GameObject bird8;

	public GameObject bird9;

	public GameObject bird10;

	public QTBisdBirth1()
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
			// A new height is drawn every frame, but it is only used in a frame that spawns.
			float num = UnityEngine.Random.Range(-0.4f, 3.37f);
			// Each band includes its upper edge and excludes its lower one, so 600 spawns Bird1
			// and 540 spawns Bird2. LevelChange bands include the lower edge instead, so at
			// exactly 540 the wall is left alone while Bird2 spawns here.
			if (Ball.myTime <= 600 && Ball.myTime > 540)
			{
				if (Time.time >= nextBirth)
				{
					// Truncating to int can shorten the wait: a spawn at Time.time 4.9 sets
					// nextBirth to 7, just over 2 seconds later.
					nextBirth = (int)(Time.time + 3f);
					GameObject gameObject = PoolManager.Spawn("Bird1");
					// If Spawn gives null, setting the position throws, and the message is printed
					// instead of ending Update. nextBirth has already advanced, so the next
					// attempt waits a full interval.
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
			else if (Ball.myTime <= 540 && Ball.myTime > 480)
			{
				if (Time.time >= nextBirth)
				{
					nextBirth = (int)(Time.time + 3f);
					GameObject gameObject = PoolManager.Spawn("Bird2");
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
			else if (Ball.myTime <= 480 && Ball.myTime > 420)
			{
				if (Time.time >= nextBirth)
				{
					nextBirth = (int)(Time.time + 3f);
					GameObject gameObject = PoolManager.Spawn("Bird3");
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
			else if (Ball.myTime <= 420 && Ball.myTime > 360)
			{
				if (Time.time >= nextBirth)
				{
					nextBirth = (int)(Time.time + 3f);
					GameObject gameObject = PoolManager.Spawn("Bird4");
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
			else if (Ball.myTime <= 360 && Ball.myTime > 300)
			{
				if (Time.time >= nextBirth)
				{
					nextBirth = (int)(Time.time + 3f);
					// This band spawns Bird7 and the next two spawn Bird6 then Bird5, so pool
					// names do not follow band order.
					GameObject gameObject = PoolManager.Spawn("Bird7");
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
			else if (Ball.myTime <= 300 && Ball.myTime > 240)
			{
				if (Time.time >= nextBirth)
				{
					nextBirth = (int)(Time.time + 3f);
					GameObject gameObject = PoolManager.Spawn("Bird6");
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
			else if (Ball.myTime <= 240 && Ball.myTime > 180)
			{
				if (Time.time >= nextBirth)
				{
					nextBirth = (int)(Time.time + 3f);
					GameObject gameObject = PoolManager.Spawn("Bird5");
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
			else if (Ball.myTime <= 180 && Ball.myTime > 120)
			{
				if (Time.time >= nextBirth)
				{
					nextBirth = (int)(Time.time + 3f);
					GameObject gameObject = PoolManager.Spawn("Bird8");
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
			else if (Ball.myTime <= 120 && Ball.myTime > 60)
			{
				if (Time.time >= nextBirth)
				{
					nextBirth = (int)(Time.time + 3f);
					GameObject gameObject = PoolManager.Spawn("Bird9");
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
			else if (Ball.myTime <= 60 && Ball.myTime > 1 && Time.time >= nextBirth)
			{
				nextBirth = (int)(Time.time + 3f);
				GameObject gameObject = PoolManager.Spawn("Bird10");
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
