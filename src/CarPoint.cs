/*
 * Turns a car into a one-time checkpoint. The first collision with the Player-tagged object
 * counts, but only while GameManager.isStartDriving is true. It adds one point to
 * GameManager.levelCheckPoints, adds 30 to the saved TotalCoins, plays shared effects and sound,
 * and takes the car off its spline path and the minimap. GameLogic.Update reads the point count to
 * decide the win, and GameLogic.Start sets isStartDriving true only on levels 1 and 2.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using SWS;
public class CarPoint : MonoBehaviour {
	public Transform particle;
	static int val;
	public GameObject brokenCar;
	int coins;
	bool isonce;
	// Use this for initialization
	void Start () {
		coins = PlayerPrefs.GetInt ("TotalCoins");

	}

	// Update is called once per frame
	void Update () {

	}
	void OnCollisionEnter(Collision col)
	{if(this.gameObject.GetComponent<CarPoint>()){
			// isonce keeps a car from scoring twice. Hits before driving starts are ignored and
			// leave the car able to score later.
			if (col.gameObject.tag == "Player"&&!isonce&&GameManager.Instance.isStartDriving) {
				this.gameObject.transform.GetChild(1).gameObject.SetActive(true);
				isonce = true;
				GameObject.Find("explosionEffect").transform.position=this.gameObject.transform.position; 
				GameObject.Find("explosionEffect").GetComponent<ParticleSystem>().Play();
				GameManager.Instance.levelCheckPoints++;
				this.gameObject.GetComponent<Rigidbody> ().useGravity = true;
			StartCoroutine (playParticle ());
				// Saved before the label below reads it back, so the label shows the new total.
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+30);
				PlayerPrefs.Save();
			GameObject.Find ("CoinsVal").GetComponent<Text> ().text = "" + PlayerPrefs.GetInt("TotalCoins");
			
				if (!GameObject.Find ("carDestruction").GetComponent<AudioSource> ().isPlaying) {
					GameObject.Find ("carDestruction").GetComponent<AudioSource> ().Play ();
				}
				if (this.gameObject.GetComponent<splineMove> () != null) {
					this.gameObject.GetComponent<splineMove> ().Pause (0);
				}
				if (this.gameObject.GetComponent<bl_MiniMapItem> () != null) {
					this.gameObject.GetComponent<bl_MiniMapItem> ().DestroyItem(true);
				}
				// Child 0 is removed, while child 1, switched on above, stays active.
				Destroy( this.gameObject.transform.GetChild (0).gameObject);
				


			}
		}


	}
	IEnumerator playParticle()
	{
		
		// The particle object is shown for the one-second burst and hidden after it. While
		// Time.timeScale is 0 the wait does not finish.
		particle.gameObject.SetActive (true);
		particle.transform.position=this.gameObject.transform.position;
	
		particle.GetComponent<ParticleSystem>().Play();
	
		yield return new WaitForSeconds (1);
		particle.gameObject.SetActive (false);
	}

}
