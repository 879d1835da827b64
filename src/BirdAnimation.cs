using System;
using UnityEngine;

/// <summary>
/// A bird; holds the score.
/// </summary>
[Serializable]
public class BirdAnimation : MonoBehaviour
{
	[NonSerialized]
	public static int scrCnt;
}
