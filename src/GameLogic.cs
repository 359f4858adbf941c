/*
 * Runs one level of play. Start reads GameManager.CurrentLevel to turn on that level's object,
 * help page, coin target, time limit, checkpoint goal and character setup, and resets shared
 * GameManager state. Update checks each frame whether hurdlesMoney or levelCheckPoints, which
 * collision scripts raise, has reached its goal. A once-a-second GameTimer counts down after
 * hideInfoDialog starts it. showLevelComplete and showLevelFail end the round and shut each other
 * out through isGameComplete and isGameOver, while the button handlers pause, replay, advance,
 * return to the menu or play the attack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class GameLogic : MonoBehaviour {	
	public GameObject pauseObj;
	public GameObject helpObj;
	public GameObject levelComplete;
	public GameObject levelFail;
	public GameObject infoDialog;
	public GameObject player1;
	public GameObject[] levels;


	/// <summary>
	/// Set to player1 in Start. Attack and resetToIdle animate its first child, so Start must run
	/// before either is called.
	/// </summary>
	GameObject player = null;
	float angle;
	bool isStart;
	/// <summary>
	/// Coin goal from levelCoinsTarget. A level outside 1–15 leaves it 0, which Update treats as
	/// reached at once.
	/// </summary>
	int targetcoins;
	/// <summary>
	/// isonce and isgamewin each let one of Update's two win checks fire only once.
	/// </summary>
	bool isonce;
	/// <summary>
	/// Swing state for cameraBtn: angle is the offset added to the camera's y on each press, and
	/// increaseAngle is its direction.
	/// </summary>
	bool increaseAngle = true;
	public float LevelTime;
	bool isTimeStart;
	/// <summary>
	/// Checkpoint goal from totalLevelpoints. A level outside 1–15 leaves it 0, which Update counts
	/// as reached on the first frame.
	/// </summary>
	int totalDestinations;
	bool isgamewin;
	public GameObject rateus;
	public GameObject[] spawnpoints;
	public GameObject goatcontrols;
	public GameObject goat;
	public GameObject attackbutton;
	public GameObject flyinggoat;
	public GameObject goatwithoutfly;
	public GameObject flyingcamera;
	public GameObject flybutton;
	public GameObject flyhighbutton;
	public GameObject groundbutton;
	// Use this for initialization
	void Start () {
		// GameManager is a static singleton that outlives scene reloads, so round counters must be
		// cleared here. resetValues clears the remaining flags.
		GameManager.Instance.levelCheckPoints = 0;
		GameManager.Instance.isPlayershow = false;
		GameManager.Instance.hurdlesMoney=0;
		targetcoins = 0;
		isTimeStart = false;
		pauseObj.SetActive(false);
		levelComplete.SetActive(false);
		levelFail.SetActive (false);
		GameManager.Instance.resetValues();
		player = player1;
		// CurrentLevel is 1-based, so levels needs at least CurrentLevel entries. The same
		// minus-one index also picks the help page and the spawn point.
		levels[GameManager.Instance.CurrentLevel-1].SetActive(true);
		showHelpScreen ();
		levelCoinsTarget ();
		// GameTimer is called every second from here on but does nothing until hideInfoDialog sets
		// isTimeStart.
		InvokeRepeating ("GameTimer",0,1);
		totalLevelpoints ();
		// Only levels 1 and 2 let CarPoint collisions score.
		if(GameManager.Instance.CurrentLevel==1)
			GameManager.Instance.isStartDriving=true;
		if(GameManager.Instance.CurrentLevel==2)
			GameManager.Instance.isStartDriving=true;
		if(GameManager.Instance.CurrentLevel==3)
			GameManager.Instance.isStartDriving=false;
		if(GameManager.Instance.CurrentLevel==4)
			GameManager.Instance.isStartDriving=false;
		if(GameManager.Instance.CurrentLevel==5)
			GameManager.Instance.isStartDriving=false;
		if(GameManager.Instance.CurrentLevel==6)
			GameManager.Instance.isStartDriving=false;
		if(GameManager.Instance.CurrentLevel==7)
			GameManager.Instance.isStartDriving=false;
		if(GameManager.Instance.CurrentLevel==8)
			GameManager.Instance.isStartDriving=false;
		if(GameManager.Instance.CurrentLevel==9)
			GameManager.Instance.isStartDriving=false;
		if(GameManager.Instance.CurrentLevel==10)
			GameManager.Instance.isStartDriving=false;
		if(GameManager.Instance.CurrentLevel==11)
			GameManager.Instance.isStartDriving=false;
		if(GameManager.Instance.CurrentLevel==12)
			GameManager.Instance.isStartDriving=false;
		if(GameManager.Instance.CurrentLevel==13)
			GameManager.Instance.isStartDriving=false;
		if(GameManager.Instance.CurrentLevel==14)
			GameManager.Instance.isStartDriving=false;
		if(GameManager.Instance.CurrentLevel==15)
			GameManager.Instance.isStartDriving=false;
		// Levels 5–15 swap in the goat without flight and the three flight buttons, while levels
		// 1–4 keep the scene's own setup. Both branches show the mesh at index CharacterSelected
		// under the player's first child.
		if (GameManager.Instance.CurrentLevel == 5 || GameManager.Instance.CurrentLevel == 6
			|| GameManager.Instance.CurrentLevel == 7 || GameManager.Instance.CurrentLevel == 8
			|| GameManager.Instance.CurrentLevel == 9  || GameManager.Instance.CurrentLevel == 10
			|| GameManager.Instance.CurrentLevel == 11 || GameManager.Instance.CurrentLevel == 12
			|| GameManager.Instance.CurrentLevel == 13  || GameManager.Instance.CurrentLevel == 14
			|| GameManager.Instance.CurrentLevel == 15) {
			goat.SetActive(false);
			attackbutton.SetActive(false);
			flyinggoat.SetActive (false);
			flyingcamera.SetActive(false);
			goatwithoutfly.SetActive(true);
			flybutton.SetActive(true);
			flyhighbutton.SetActive(true);
			groundbutton.SetActive(true);
			GameObject.FindGameObjectWithTag("Player").transform.GetChild(0).transform.GetChild(GameManager.Instance.CharacterSelected).GetComponent<SkinnedMeshRenderer>().enabled=true;
		}
		else{
			Debug.Log("else condition");
			GameObject.FindGameObjectWithTag("Player").transform.GetChild(0).transform.GetChild(GameManager.Instance.CharacterSelected).GetComponent<SkinnedMeshRenderer>().enabled=true;

	}
		GameObject.Find ("CoinsVal").GetComponent<Text> ().text = "" + PlayerPrefs.GetInt("TotalCoins");
	}
/// <summary>
/// Checkpoints needed to win per level.
/// </summary>
void totalLevelpoints(){
		// For example, level 3 needs 16 points, shown by Update as 0/16 at the start.
		if(GameManager.Instance.CurrentLevel==1)
			totalDestinations=2;
		if(GameManager.Instance.CurrentLevel==2)
			totalDestinations=10;
		if(GameManager.Instance.CurrentLevel==3)
			totalDestinations=16;
		if(GameManager.Instance.CurrentLevel==4)
			totalDestinations=5;
		if(GameManager.Instance.CurrentLevel==5)
			totalDestinations=10;
		if(GameManager.Instance.CurrentLevel==6)
			totalDestinations=5;
		if(GameManager.Instance.CurrentLevel==7)
			totalDestinations=5;
		if(GameManager.Instance.CurrentLevel==8)
			totalDestinations=10;
		if(GameManager.Instance.CurrentLevel==9)
			totalDestinations=2;
		if(GameManager.Instance.CurrentLevel==10)
			totalDestinations=4;
		if(GameManager.Instance.CurrentLevel==11)
			totalDestinations=2;
		if(GameManager.Instance.CurrentLevel==12)
			totalDestinations=8;
		if(GameManager.Instance.CurrentLevel==13)
			totalDestinations=2;
		if(GameManager.Instance.CurrentLevel==14)
			totalDestinations=3;
		if(GameManager.Instance.CurrentLevel==15)
			totalDestinations=2;
	}
	/// <summary>
	/// Every level gets the same coin target of 111200. At 30 coins per building hit that takes
	/// 3707 hits, since 3706 hits give only 111180. LevelTime is the limit in seconds; for example,
	/// 340 is 5 min 40 s.
	/// </summary>
	void levelCoinsTarget(){
		if (GameManager.Instance.CurrentLevel == 1) { 
			targetcoins = 111200;
			LevelTime=180;	
		}
		if (GameManager.Instance.CurrentLevel == 2) { 
			targetcoins = 111200;
			LevelTime=180;	
		}
		if (GameManager.Instance.CurrentLevel == 3) { 
			targetcoins = 111200;
			LevelTime=180;	
		}
		if (GameManager.Instance.CurrentLevel == 4) { 
			targetcoins = 111200;
			LevelTime=180;	
		}
		if (GameManager.Instance.CurrentLevel == 5) { 
			targetcoins = 111200;
			LevelTime=340;	
		}
		if (GameManager.Instance.CurrentLevel == 6) { 
			targetcoins = 111200;
			LevelTime=340;	
		}
		if (GameManager.Instance.CurrentLevel == 7) { 
			targetcoins = 111200;
			LevelTime=270;	
		}
		if (GameManager.Instance.CurrentLevel == 8) { 
			targetcoins = 111200;
			LevelTime=270;	
		}
		if (GameManager.Instance.CurrentLevel == 9) { 
			targetcoins = 111200;
			LevelTime=180;	
		}
		if (GameManager.Instance.CurrentLevel == 10) { 
			targetcoins = 111200;
			LevelTime=270;	
		}
		if (GameManager.Instance.CurrentLevel == 11) { 
			targetcoins = 111200;
			LevelTime=270;	
		}
		if (GameManager.Instance.CurrentLevel == 12) { 
			targetcoins = 111200;
			LevelTime=270;	
		}
		if (GameManager.Instance.CurrentLevel == 13) { 
			targetcoins = 111200;
			LevelTime=270;	
		}
		if (GameManager.Instance.CurrentLevel == 14) { 
			targetcoins = 111200;
			LevelTime=270;	
		}
		if (GameManager.Instance.CurrentLevel == 15) { 
			targetcoins = 111200;
			LevelTime=270;	
		}
	}
	// Update is called once per frame
	void Update () {

		
		// Either goal completes the level: the coin total from building hits or the checkpoint
		// count.
		if (GameManager.Instance.hurdlesMoney >= targetcoins && !isonce) {
			isonce = true;
			showLevelComplete ();
		}
		// Rewritten every frame, for example 3/10 on level 2 after three points.
		GameObject.Find("Points").GetComponent<Text>().text=GameManager.Instance.levelCheckPoints+"/"+totalDestinations;
		if (GameManager.Instance.levelCheckPoints >=totalDestinations && !isgamewin) {
			isgamewin = true;
			showLevelComplete ();
		}
	}

	void updateLevel(){
		// Unlocks one more level only when the highest unlocked level is won and it is below 10.
		// Winning level 4 with Level at 4 makes it 5, while replaying level 2 or winning level 10
		// changes nothing.
		if (GameManager.Instance.CurrentLevel == Preferences.Instance.Level && GameManager.Instance.CurrentLevel < 10) {
			Preferences.Instance.Level++;
		}
	}

	void buttonSound(){
		GameObject.Find ("mainmenu_button_click").GetComponent<AudioSource> ().Play ();
	}

	void GameTimer(){
		if (isTimeStart) {
			
				// Counts down by one per tick while not negative. The label shows whole minutes
				// and seconds, so 75 shows as 01:15.
				if (LevelTime >=0) {
					LevelTime--;
				}
			int minutes = (int)LevelTime / 60;
			int seconds = (int)LevelTime % 60;
			GameObject.Find("Timer").GetComponent<Text>().text=string.Format("{0:00}:{1:00}",minutes,seconds);
			// The last 15 seconds turn the text red, and the tick that reaches exactly 0 fails the
			// level.
			if (LevelTime <= 15 && LevelTime > 0) {
				GameObject.Find("Timer").GetComponent<Text>().color=Color.red;
			} else if (LevelTime == 0) {
				showLevelFail ();
			}
		}
	}
	public void cameraBtn() {
		
				// angle grows by 20 per press up to 340. The next press only flips the direction,
				// then angle shrinks by 20 down to -340 and flips back. Each press turns the
				// camera to its current y plus the whole angle over 1.5 s, so the turns grow: 20,
				// 40, 60 degrees.
				if (increaseAngle) {
					if (angle <= 320) {
						angle = angle + 20;
					} else {
						increaseAngle = false;
					}		
			
			iTween.RotateTo(GameObject.FindWithTag("MainCamera"),iTween.Hash("y",(GameObject.FindWithTag("MainCamera").transform.localEulerAngles.y+angle),"time",1.5f,"easetype",iTween.EaseType.linear));
				

				} else {
					if (angle >= -320) {
						angle = angle - 20;
					} else {
						increaseAngle = true;
					}
				iTween.RotateTo(GameObject.FindWithTag("MainCamera"),iTween.Hash("y",(GameObject.FindWithTag("MainCamera").transform.localEulerAngles.y+angle),"time",1.5f,"easetype",iTween.EaseType.linear));	
				}
			buttonSound ();
	}
	public void hideInfoDialog(){
		// Closing the help dialog is what starts the clock.
		isTimeStart = true;
		infoDialog.SetActive (false);
		buttonSound ();
		GameObject.Find ("MiniMap").GetComponent<bl_MiniMap> ().m_Target =GameObject.FindGameObjectWithTag("Player");
		// isPlayershow, cleared in Start, limits the spawn move to the first close in each level.
		// Levels 1–4 move the Player-tagged object, and later levels move the object named Flying.
		if (!GameManager.Instance.isPlayershow) {
			GameManager.Instance.isPlayershow = true;
			if(GameManager.Instance.CurrentLevel==1||GameManager.Instance.CurrentLevel==2||GameManager.Instance.CurrentLevel==3||GameManager.Instance.CurrentLevel==4){
			GameObject.FindGameObjectWithTag("Player").transform.localPosition = spawnpoints [GameManager.Instance.CurrentLevel-1].transform.position;
			}else{
				GameObject.Find("Flying").transform.localPosition = spawnpoints [GameManager.Instance.CurrentLevel-1].transform.position;
			}
		}
	}
	public void showInfoDialog(){
		infoDialog.SetActive (true);
	}
	public void showHelpScreen(){
		showHelp ();
	}
	void showHelp(){
		infoDialog.SetActive (true);
		// infoDialog needs one child per level, in level order.
		infoDialog.transform.GetChild (GameManager.Instance.CurrentLevel - 1).gameObject.SetActive (true);
	}
	public void stopHelp(){

	}
	public void pauseBtn(){
		GameManager.Instance.isPause = true;
		pauseObj.SetActive (true);
		// A timeScale of 0 halts scaled-time waits and the repeating GameTimer until ResumeBtn
		// sets it back to 1.
		Time.timeScale=0;
		buttonSound ();
		GameObject.Find ("scream").GetComponent<AudioSource>().Stop();
		AdManager.Instance.ShowAdMobInterstitial();
	}

	public void ResumeBtn(){
		GameManager.Instance.isPause = false;
		pauseObj.SetActive (false);
		Time.timeScale=1;
		buttonSound ();
		GameObject.Find ("scream").GetComponent<AudioSource>().Play();
	}

	public void replay(){
		// Reset first so the reloaded scene does not start with the timeScale of 0 left by a
		// pause.
		Time.timeScale = 1;
		GameManager.Instance.resetValues ();
		buttonSound ();
		Application.LoadLevel (Application.loadedLevel);
		AdManager.Instance.ShowAdMobInterstitial();
	}
	public void nextLevel(){
		GameManager.Instance.resetValues ();
		// Level 6 does not advance here, and showLevelComplete hides its Next button. Other levels
		// go up by one and reload the same scene, whose Start sets up the new level.
		if (GameManager.Instance.CurrentLevel != 6) {
			GameManager.Instance.CurrentLevel++;
			buttonSound ();
			Application.LoadLevel (Application.loadedLevel);
		}
	}
	public void menu(){
		GameManager.Instance.resetValues ();
		buttonSound ();
		Application.LoadLevel (0);

		HeyZapAdscCall.Instance.ShowHeyzapInterstitialAd ();
	}
	public void Attack(){
		// Refused after a fail, while paused, or while an attack is still playing. isAttack stays
		// true until resetToIdle runs 1.2 s later.
		if (!GameManager.Instance.isGameOver && !GameManager.Instance.isPause && !GameManager.Instance.isAttack) {
			GameManager.Instance.isAttack = true;
			GameManager.Instance.isCaught = true;
			player.transform.GetChild(0).gameObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
			player.transform.GetChild(0).gameObject.GetComponent<Animation>().Play ("ramAttack");
			StartCoroutine(resetToIdle());
		}
	}
	IEnumerator resetToIdle(){
		// The wait uses scaled time, so pausing stretches the attack.
		yield return new WaitForSeconds(1.2f);		
		GameManager.Instance.isCaught = false;
		GameManager.Instance.isAttack = false;
		player.transform.GetChild(0).gameObject.GetComponent<Animation>().wrapMode = WrapMode.Loop;
		player.transform.GetChild(0).gameObject.GetComponent<Animation>().Play ("idleEat");
	}
	public void showLevelComplete(){
		// isGameOver, set by a fail, keeps completion from showing after it.
		if (!GameManager.Instance.isGameOver) {
			// GetInt returns 0 for a missing key, so the rate prompt also shows when rateus was
			// never saved.
			if(PlayerPrefs.GetInt("rateus")==0){			
			this.rateus.SetActive(true);
		}
		// The unlock is recorded as soon as the level is won, before the player presses any
		// button.
		updateLevel ();
		levelComplete.SetActive (true);
        GameManager.Instance.isPause = true;
        // Time.timeScale is not changed here, so GameTimer keeps ticking. When it reaches 0 it
        // calls showLevelFail, which this flag blocks.
        GameManager.Instance.isGameComplete = true;
		GameObject.FindWithTag("MainCamera").GetComponent<Camera>().enabled=false;
		GameObject.Find ("coinsValueonComplete").GetComponent<Text> ().text = "" +PlayerPrefs.GetInt("TotalCoins");
		GameObject.Find ("scream").GetComponent<AudioSource>().Stop();
		if (GameManager.Instance.CurrentLevel == 6) {
			GameObject.Find ("Next").SetActive(false);
		}

			GameObject.Find("bgmusic").GetComponent<AudioSource>().Stop ();
			GameObject.Find("gameplay_level_complete").GetComponent<AudioSource>().Play ();
			HeyZapAdscCall.Instance.ShowHeyzapInterstitialAd ();
		}
	}
		public void showLevelFail(){
		// isGameComplete stops a fail after a win. isGameOver, set here, stops a later win,
		// because Update's checks keep running.
		if (!GameManager.Instance.isGameComplete) {
			levelFail.SetActive (true);
			GameManager.Instance.isPause = true;
			GameManager.Instance.isGameOver = true;
			// Switches the view from the main camera to the camera named FrontCamera.
			GameObject.Find("FrontCamera").GetComponent<Camera>().enabled=true;
			GameObject.FindWithTag("MainCamera").GetComponent<Camera>().enabled=false;
			GameObject.Find ("scream").GetComponent<AudioSource>().Stop();
			GameObject.Find("FillBar").GetComponent<Image>().enabled=false;
			GameObject.Find ("gameplay_level_fail").GetComponent<AudioSource> ().Play ();
			HeyZapAdscCall.Instance.ShowHeyzapInterstitialAd ();
		}
	}
}
