using UnityEngine;
public class PlayerRaceComplete : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	//OnTriggerEnter called this function for collision check
	public void OnTriggerEnter(Collider col)
    {
		// Any collider whose tag contains "Player" ends the race through GameManager.gameOver.
		if (col.tag.Contains ("Player")) {
			
			GameManager.gameOver = 1;
		}
	}
}
