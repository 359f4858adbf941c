using UnityEngine;

/// <summary>
/// Resets the session flags on GameManager when the scene starts, with time and audio unpaused.
/// </summary>
public class GameControl : MonoBehaviour {
	
	[Header("Game Dialogues")]
	public GameObject LevelComplete;
	public GameObject LevelFailed;
	public GameObject FinalComplete;
	public GameObject GameOver;

	[Header("SFX Objects")]
	public GameObject LevelCompleteSFX;
	public GameObject LevelFailedSFX;
	public GameObject CountDownSFX;

	[Header("Game Levels")]
	public GameObject[] Levels;

	[Header("Level Objectives")]
	public int[] Objectives;

	[Header("Level Timers")]
	public float[] Timers;
	public GameObject next;
	public float LevelTime;

	void Start(){
		// Time scale and audio pause carry over between scenes, so a scene loaded from a paused
		// state needs them restored.
		Time.timeScale = 1;
		AudioListener.pause = false;
		GameManager.Instance.GameStatus = null;
		GameManager.Instance.LevelUpdated = false;
		GameManager.Instance.reward = false;
		GameManager.Instance.showAd = false;
		GameManager.Instance.nextMsg = false;
		GameManager.Instance.Position = 0;
		GameManager.Instance.Start = false;
		GameManager.Instance.death = false;
	}

	void Update () {
	
	}

	// Sent by EnemeyScript for an enemy kill on levels 4, 5, 7 and 8: it counts as one of the
	// level's points.
	void objectiveCount(){
		GameManager.Instance.levelCheckPoints++;
	}

	// The same count for a kill on level 3.
	void objectiveCounterThree(){
		objectiveCount();
	}
}
