/*
 * Aims a weapon at the mouse, switches weapons and fires them. Each unpaused frame it turns this
 * object about z toward the cursor, measured from target's screen position. Each scroll-wheel
 * event steps a shared counter that picks one of four weapons, and loads that weapon's HUD icon
 * from Resources. A left click then runs the matching fire method, which plays a sound and, for
 * the rifle, spawns the shoot effect.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Look : MonoBehaviour
{
	/// <summary>
	/// Static, so the count is shared by every Look instance and kept across scene loads.
	/// </summary>
	[NonSerialized]
	public static int ScrollCnt;

	/// <summary>
	/// Set to ScrollCnt % 4 on each scroll: 0 rifle, 1 grenade, 2 rocket, 3 storm. Until the first
	/// scroll it keeps its inspector value.
	/// </summary>
	public int weponValue;

	public GUITexture weaponUsedImage;

	public Rigidbody GrenedPrefab;

	public Rigidbody MissilePrefab;

	public Rigidbody RocketLauncher;

	public Vector3 mouse_pos;

	public Transform target;

	public Vector3 object_pos;

	public float angle;

	public float dis;

	public ParticleEmitter shoot;

	public AudioClip Assult;

	public AudioClip Rocket;

	public GameObject tar;

	public Look()
	{
	}

	static Look()
	{
	}

	public virtual void start()
	{
	}

	public virtual void Update()
	{
		if (Time.timeScale == 1)
		{
			mouse_pos = Input.mousePosition;
			Quaternion rotation = base.transform.rotation;
			rotation.x = 15.19085f;
			base.transform.rotation = rotation;
			rotation = base.transform.rotation;
			rotation.y = 299.045f;
			base.transform.rotation = rotation;
			rotation = base.transform.rotation;
			rotation.z = 340.1716f;
			base.transform.rotation = rotation;
			dis = Vector3.Distance(GameObject.Find("Main Camera").transform.position, base.transform.position);
			object_pos = Camera.main.WorldToScreenPoint(target.position);
			mouse_pos.x = mouse_pos.x - object_pos.x;
			mouse_pos.y = mouse_pos.y - object_pos.y;
			// The angle is Atan2 of the cursor's pixel offset from the target, in degrees. An
			// offset of (10, 10) gives 45, so the z rotation becomes 45 - 230 = -185.
			angle = Mathf.Atan2(mouse_pos.y, mouse_pos.x) * Mathf.Rad2Deg;
			base.transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle - 230f));
			// Any nonzero wheel value, up or down, adds one, so both directions cycle forward:
			// three scrolls from 0 select weapon 3, and a fourth wraps to 0.
			if (Input.GetAxis("Mouse ScrollWheel") != 0f)
			{
				ScrollCnt++;
				weponValue = ScrollCnt % 4;
				Debug.Log("Value of Scrool: " + ScrollCnt + " Value of Wepon is: " + weponValue);

				switch(weponValue)
				{
				case 0:
				{
					// Resources.Load returns null when no asset has this name, and that null then
					// becomes the icon texture.
					Object original = Resources.Load("AssultRifle");
					weaponUsedImage.GetComponent<GUITexture>().texture = (Texture)original;
					break;
				}
				case 1:
				{
					Object original = Resources.Load("Grened");
					weaponUsedImage.GetComponent<GUITexture>().texture = (Texture)original;
					break;
				}
				case 2:
				{
					Object original = Resources.Load("RocketLauncher");
					weaponUsedImage.GetComponent<GUITexture>().texture = (Texture)original;
					break;
				}
				case 3:
				{
					Object original = Resources.Load("Strom");
					weaponUsedImage.GetComponent<GUITexture>().texture = (Texture)original;
					break;
				}
				default:
					break;
				}
			}
			if (Input.GetMouseButtonDown(0))
			{
				switch (weponValue)
				{
					case 0:
						Debug.Log("Assult Rifel");
						FireOneShot();
						break;
					case 1:
						Debug.Log("Grenade Launcher");
						GrenedLaunch();
						break;
					case 2:
						Debug.Log("Rocket Launcher");
						RocketLaunch();
						break;
					case 3:
						// Storm is selectable, but a click on it only logs.
						Debug.Log("Thunder Strom");
						break;
					default:
						Debug.Log("NOTHING");
						break;
				}
			}
		}
	}

	public virtual void FireOneShot()
	{
		Object.Instantiate(shoot, base.transform.position, base.transform.rotation);

		Vector3 position = Input.mousePosition;
		// The screen depth is 14 minus the object's z distance from the camera. With the object at
		// z 0 and the camera at z -10, that gives 14 - 10 = 4.
		position.z = 0f - (base.transform.position.z - Camera.main.transform.position.z - 14f);
		Vector3 position2 = Camera.main.ScreenToWorldPoint(position);
		Vector3 vector = position2 - base.transform.position;

		AudioSource.PlayClipAtPoint(Assult, base.transform.position);
	}

	public virtual void GrenedLaunch()
	{
		Vector3 position = Input.mousePosition;
		position.z = 0f - (base.transform.position.z - Camera.main.transform.position.z - 14f);
		Vector3 position2 = Camera.main.ScreenToWorldPoint(position);
		Vector3 vector = position2 - base.transform.position;
	}

	public virtual void RocketLaunch()
	{
		Vector3 position = Input.mousePosition;
		position.z = 0f - (base.transform.position.z - Camera.main.transform.position.z - 14f);
		Vector3 position2 = Camera.main.ScreenToWorldPoint(position);
		Vector3 vector = position2 - base.transform.position;
		AudioSource.PlayClipAtPoint(Rocket, base.transform.position);
	}

	public virtual void Main()
	{
	}
}
