using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Hands out, active again, an object that was despawned after being spawned under the same name;
/// else a clone of the prefab of that name in Resources, or null when there is none.
/// </summary>
[Serializable]
public class PoolManager : MonoBehaviour
{
	[NonSerialized]
	public static List<GameObject> despawned;

	static PoolManager()
	{
		despawned = new List<GameObject>();
	}

	public static GameObject Spawn(string name)
	{
		// Objects destroyed since their despawn, as by a level load, are never handed out.
		despawned.RemoveAll(obj => obj == null);
		GameObject pooled = despawned.Find(obj => obj.name == name + "(Clone)");
		if (pooled != null)
		{
			despawned.Remove(pooled);
			pooled.active = true;
			return pooled;
		}
		GameObject prefab = Resources.Load(name) as GameObject;
		if (prefab == null)
		{
			return null;
		}
		return Object.Instantiate(prefab, prefab.transform.position, prefab.transform.rotation);
	}

	public static void Despawn(GameObject obj)
	{
		obj.active = false;
		despawned.Add(obj);
	}
}
