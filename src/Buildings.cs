using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Breakable building: on first contact with the Player it spawns the broken version, adds 30 to
/// the level's hurdle money and removes itself.
/// </summary>
public class Buildings : MonoBehaviour {
	public Transform particle;
	int val;
	int coins;
	bool isonce;
	public GameObject BrokenBuilding;
	// Use this for initialization
	void Start () {
		coins = PlayerPrefs.GetInt ("TotalCoins");

	}		
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col)
	{
		if (this.gameObject.GetComponent<Buildings>()) {
			// isonce makes the reward fire once per building, though it stands about 1.3 s more.
			if (col.gameObject.tag == "Player"&&!isonce) {
				isonce = true;
				if (BrokenBuilding != null) {
					Instantiate (this.BrokenBuilding, new Vector3 (gameObject.transform.localPosition.x, -1.17f, gameObject.transform.localPosition.z), Quaternion.identity);
				}

				// Freezing physics stops the goat from pushing the building further during the 0.3
				// s before destruction begins.
				this.gameObject.GetComponent<Rigidbody> ().isKinematic = true;
				GameManager.Instance.hurdlesMoney += 30;
				StartCoroutine (playParticle ());

				GameObject.Find ("CoinsVal").GetComponent<Text> ().text = "" + GameManager.Instance.hurdlesMoney;
				// Reads the saved total fresh, so rewards from other objects since Start are kept.
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 30);
			

				if (!GameObject.Find ("carCrash").GetComponent<AudioSource> ().isPlaying) {
					GameObject.Find ("carCrash").GetComponent<AudioSource> ().Play ();
				}
			}
		}
	}
	IEnumerator playParticle()
	{
		

		particle.GetComponent<ParticleSystem>().Play();
		particle.transform.position=new Vector3(gameObject.transform.position.x,0,gameObject.transform.position.z);
		yield return new WaitForSeconds (0.3f);
		// Destroyed one second after the 0.3 s wait, so about 1.3 s after impact.
		Destroy (this.gameObject,1);
	}


}
