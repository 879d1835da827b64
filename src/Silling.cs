/*
 * Acts as a removal trigger: a clone named Ballon1, Ballon2 or Ballon3 that enters it is destroyed
 * outright, not returned to PoolManager.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Silling : MonoBehaviour
{
	public Silling()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider myTrig)
	{
		if (myTrig.gameObject.name == "Ballon1(Clone)" || myTrig.gameObject.name == "Ballon2(Clone)" || myTrig.gameObject.name == "Ballon3(Clone)")
		{
			Object.Destroy(myTrig.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
