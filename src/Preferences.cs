using UnityEngine;

/// <summary>
/// Plain C# singleton for the player's saved progress, kept in PlayerPrefs so that it outlives
/// scene loads.
/// </summary>
public class Preferences {

	private static Preferences instance;

	private Preferences(){}

	public static Preferences Instance{
		get{
			if (instance == null) {
				instance = new Preferences ();
			}
			return instance;
		}
	}

	/// <summary>
	/// Highest unlocked level; 1 until a level has been finished.
	/// </summary>
	public int Level{
		get{
			return PlayerPrefs.GetInt ("Level", 1);
		}
		set{
			PlayerPrefs.SetInt ("Level", value);
			PlayerPrefs.Save ();
		}
	}
}
