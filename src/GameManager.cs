/*
 * Holds game state shared across scenes as a lazily built singleton. It is a plain class kept in a
 * static field, so its values last for the life of the app across scene loads. Scripts read and
 * write its fields directly, and resetValues clears the per-round flags and counters.
 */
using UnityEngine;

public class GameManager {

	private static GameManager instance;

	public bool isPlayershow;

	public bool isOnFlymode;

	public bool isEnemeyAtGround;

	public bool isBtnPressed;

	/// <summary>
	/// 1-based. GameLogic indexes its arrays with CurrentLevel - 1.
	/// </summary>
	public int CurrentLevel = 1;
	public int CharacterSelected=0;
	public int SessionStatus;
	public string GameStatus;
	public float CurrentTime;
	public int Objectives;
	public int hurdlesMoney;
	public int policeCount;
	public int armyCount;
	public int tankCount;
	public bool reward;
	public bool nextMsg;
	public bool LevelUpdated;
	public bool isFirstTime;
	public bool isStartDriving;
	public bool showAd;
	public bool death;
	public int Position;
	public bool Start;

	public bool isGameOver;
	public bool isGameComplete;
	public bool isCaught;
	public bool isPause;
	public bool isAttack;
	public int levelCheckPoints;
	public int selectedPlayer = 2;
	public int Horse = 3;

	public int level1Reward = 20;
	public int level2Reward = 80;
	public int level3Reward = 80;
	public int level4Reward = 20;
	public int level5Reward = 20;
	public int level6Reward = 20;

	/// <summary>
	/// Private, so Instance is the only way to get the object.
	/// </summary>
	private GameManager(){}

	public static GameManager Instance{
		get{
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}

	/// <summary>
	/// Leaves levelCheckPoints and hurdlesMoney alone, because GameLogic.Start zeroes those itself.
	/// </summary>
	public void resetValues(){
		isGameOver = false;
		isGameComplete = false;
		isCaught = false;
		isPause = false;
		isAttack = false;
		Objectives = 0;
		policeCount = 0;
		armyCount = 0;
		tankCount = 0;
	}
}
