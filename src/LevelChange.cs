/*
 * Resets the shared round state on Start: 600 on Ball.myTime, score zero and normal time scale.
 * While unpaused, each frame it maps Ball.myTime onto 60-unit bands, and each band sets a
 * FrontWall background and a Ball.levelCnt from 2 to 10. After Start this class only reads
 * Ball.myTime.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelChange : MonoBehaviour
{
	public Texture2D SeccondBack;

	public Texture2D ThirdBack;

	public Texture2D ForthBack;

	public Texture2D FifthBack;

	public Texture2D SixthBack;

	public Texture2D SeventhBack;

	public TextMesh StoreKitStatus;

	public bool ispur;

	public LevelChange()
	{
	}

	public virtual void Start()
	{
		Ball.myTime = 600;
		Time.timeScale = 1f;
		BirdAnimation.scrCnt = 0;
		StoreKitStatus.text = string.Empty;
	}

	/// <summary>
	/// Loads scene build index 2, the same scene MainScreen.restartLevel loads.
	/// </summary>
	public virtual void LoadLevel1()
	{
		Application.LoadLevel(2);
	}

	public virtual void Update()
	{
		if (Time.timeScale == 1)
		{
			// Each band includes its lower edge and excludes its upper one, so 539 down to 480
			// gives level 2. From 600 down to 540 no branch matches, which leaves the wall texture
			// and levelCnt untouched here.
			if (Ball.myTime < 540 && Ball.myTime >= 480)
			{
				GameObject.Find("FrontWall").GetComponent<Renderer>().material.mainTexture = SeccondBack;
				Ball.levelCnt = 2;
				// Inside the level 2 band, running in the macOS editor loads scene index 1
				// instead.
				if (Time.timeScale == 1 && Application.platform == RuntimePlatform.OSXEditor)
				{
					Application.LoadLevel(1);
				}
			}
			else if (Ball.myTime < 480 && Ball.myTime >= 420)
			{
				GameObject.Find("FrontWall").GetComponent<Renderer>().material.mainTexture = ThirdBack;
				Ball.levelCnt = 3;
			}
			else if (Ball.myTime < 420 && Ball.myTime >= 360)
			{
				GameObject.Find("FrontWall").GetComponent<Renderer>().material.mainTexture = ForthBack;
				Ball.levelCnt = 4;
			}
			else if (Ball.myTime < 360 && Ball.myTime >= 300)
			{
				GameObject.Find("FrontWall").GetComponent<Renderer>().material.mainTexture = FifthBack;
				Ball.levelCnt = 5;
			}
			else if (Ball.myTime < 300 && Ball.myTime >= 240)
			{
				GameObject.Find("FrontWall").GetComponent<Renderer>().material.mainTexture = SixthBack;
				Ball.levelCnt = 6;
			}
			else if (Ball.myTime < 240 && Ball.myTime >= 180)
			{
				GameObject.Find("FrontWall").GetComponent<Renderer>().material.mainTexture = SeventhBack;
				Ball.levelCnt = 7;
			}
			else if (Ball.myTime < 180 && Ball.myTime >= 120)
			{
				// Levels 8, 9 and 10 reuse the second, third and fourth backgrounds.
				GameObject.Find("FrontWall").GetComponent<Renderer>().material.mainTexture = SeccondBack;
				Ball.levelCnt = 8;
			}
			else if (Ball.myTime < 120 && Ball.myTime >= 60)
			{
				GameObject.Find("FrontWall").GetComponent<Renderer>().material.mainTexture = ThirdBack;
				Ball.levelCnt = 9;
			}
			else if (Ball.myTime < 60 && Ball.myTime >= 1)
			{
				GameObject.Find("FrontWall").GetComponent<Renderer>().material.mainTexture = ForthBack;
				Vector3 position = GameObject.Find("Level").transform.position;
				position.x = 0.08008581f;
				GameObject.Find("Level").transform.position = position;
				Ball.levelCnt = 10;
			}
		}
	}

	public virtual void Main()
	{
	}
}
