/*
 * Drives one pooled helicopter. Each unpaused frame it moves left one unit per second, cycles its
 * texture frames and returns itself to PoolManager once past x -15. When a "Ston(Clone)" object
 * enters its trigger, it takes 100 from the shared score, plays the blast sound and spawns blast,
 * smoke and score effects where it was.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class HelicopterAnimantion : MonoBehaviour
{
	public Texture[] textures;

	public float changeInterval;

	public ParticleEmitter OuterCore;

	public ParticleEmitter Smoke;

	public AudioClip HeliBlast;

	public TextMesh scorePaticle;

	public TextMesh tempText;

	public HelicopterAnimantion()
	{
		changeInterval = 0.33f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Time.timeScale == 1)
		{
			base.transform.Translate(Vector3.left * Time.deltaTime);
			if (textures.Length != 0)
			{
				// The frame index comes from elapsed time: at the default 0.33 s interval with 4
				// textures, Time.time 2.0 gives 6, and 6 % 4 picks frame 2.
				int num = (int)(Time.time / changeInterval);
				num %= textures.Length;
				GetComponent<Renderer>().material.mainTexture = textures[num];
				// This despawn check sits inside the texture test, so it only runs when textures
				// is non-empty.
				if (base.transform.position.x < -15f)
				{
					PoolManager.Despawn(gameObject);
				}
			}
		}
	}

	public virtual void OnTriggerEnter(Collider myTrig)
	{
		if (myTrig.gameObject.name == "Ston(Clone)")
		{
			tempText.text = "-100";
			BirdAnimation.scrCnt -= 100;
			AudioSource.PlayClipAtPoint(HeliBlast, base.transform.position);
			PoolManager.Despawn(gameObject);
			Object.Instantiate(OuterCore, base.transform.position, base.transform.rotation);
			Object.Instantiate(Smoke, base.transform.position, base.transform.rotation);
			Object.Instantiate(scorePaticle, base.transform.position, base.transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
