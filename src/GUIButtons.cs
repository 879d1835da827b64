using System;
using UnityEngine;

/// <summary>
/// Holds the sound state that the title screen starts from.
/// </summary>
[Serializable]
public class GUIButtons : MonoBehaviour
{
	[NonSerialized]
	public static bool SoundToggle;

	/// <summary>
	/// Sound is on by default.
	/// </summary>
	static GUIButtons()
	{
		SoundToggle = true;
	}
}
