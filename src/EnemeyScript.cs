/*
 * Turns an enemy to face the Player-tagged object each frame unless islook is set. Each hit from a
 * fire-tagged trigger drains a life bar. When the bar runs out, the enemy leaves the minimap,
 * reports a kill to the GameManager object on levels 3, 4, 5, 7 and 8, and is destroyed.
 */
using UnityEngine;

public class EnemeyScript : MonoBehaviour {
	bool isonce;
	public bool islook;
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		if(!islook)
		this.transform.LookAt( GameObject.FindGameObjectWithTag ("Player").transform );
		
	}
	void OnTriggerEnter(Collider other){
		if(other.gameObject.CompareTag("fire")){

			// EnemyLife is looked up by name, so every enemy drains that same bar. From an x scale
			// of 1, hits leave 0.7, 0.4, 0.1 and then -0.2, so the fourth hit kills.
			GameObject.Find ("EnemyLife").transform.localScale = new Vector3(GameObject.Find ("EnemyLife").transform.localScale.x-0.3f, GameObject.Find ("EnemyLife").transform.localScale.y, GameObject.Find ("EnemyLife").transform.localScale.z);
			if(GameObject.Find ("EnemyLife").transform.localScale.x<=0 &&!isonce){
			// Blocks a second report from hits that arrive before Destroy takes effect.
			isonce=true;
				this.gameObject.GetComponent<bl_MiniMapItem>().DestroyItem(true);

					if (GameManager.Instance.CurrentLevel == 4|| GameManager.Instance.CurrentLevel == 5 || GameManager.Instance.CurrentLevel == 7 || GameManager.Instance.CurrentLevel == 8) {
						GameObject.Find ("GameManager").SendMessage ("objectiveCount");
					}

				if (GameManager.Instance.CurrentLevel == 3) {
					GameObject.Find ("GameManager").SendMessage ("objectiveCounterThree");
				} 
				
				Destroy (this.gameObject );
				}
		}
	}
}
