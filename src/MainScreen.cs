/*
 * Runs the title screen. On Start it fixes a 4:3 camera aspect and copies GUIButtons.SoundToggle
 * into a static sound flag, with a matching icon and particle. On a left click it raycasts into
 * the scene and, by the name of the hit collider, starts the game or toggles sound.
 */
using System;
using UnityEngine;

[Serializable]
public class MainScreen : MonoBehaviour
{
	public GameObject Loading;

	public GameObject SoundBird;

	public Texture OnSoundBird;

	public Texture OffSoundBird;

	public GameObject soundParticle;

	public GameObject Storekit;

	/// <summary>
	/// Static, so the setting outlives the scene, but Start overwrites it from
	/// GUIButtons.SoundToggle each time this screen loads.
	/// </summary>
	[NonSerialized]
	public static bool SoundOnMainScreenBool;

	public MainScreen()
	{
	}

	static MainScreen()
	{
		SoundOnMainScreenBool = true;
	}

	public virtual void Start()
	{
		Camera.main.aspect = 1.3333334f;

		// The loading object stays hidden until restartLevel shows it just before the scene
		// change.
		Loading.active = false;

		if (GUIButtons.SoundToggle)
		{
			SoundBird.GetComponent<Renderer>().material.mainTexture = OnSoundBird;
			SoundOnMainScreenBool = true;
			soundParticle.active = true;
		}
		else
		{
			SoundBird.GetComponent<Renderer>().material.mainTexture = OffSoundBird;
			SoundOnMainScreenBool = false;
			soundParticle.active = false;
		}
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hitInfo = default(RaycastHit);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hitInfo))
			{
				if (hitInfo.collider.name == "PlayButton")
				{
					restartLevel();
				}

				if (hitInfo.collider.name == "SoundBird")
				{
					if (SoundOnMainScreenBool)
					{
						SoundOnMainScreenBool = false;
						SoundBird.GetComponent<Renderer>().material.mainTexture = OffSoundBird;
						soundParticle.active = false;
					}
					else
					{
						SoundOnMainScreenBool = true;
						SoundBird.GetComponent<Renderer>().material.mainTexture = OnSoundBird;
						soundParticle.active = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// Resets the shared time, level and score to their starting values, then loads scene index 2.
	/// </summary>
	public virtual void restartLevel()
	{
		Ball.myTime = 600;
		Ball.levelCnt = 1;
		BirdAnimation.scrCnt = 0;
		Loading.active = true;
		Application.LoadLevel(2);
	}

	public virtual void Main()
	{
	}
}
