using UnityEngine;

public class GameManager : MonoBehaviour {
	public static int gameOver = 0;
	public GameObject raceCompletePanel;
	// Use this for initialization
	void Start () {
		// The static value survives scene loads, so each race starts with it cleared.
		gameOver = 0;
		raceCompletePanel.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// PlayerRaceComplete sets gameOver when the player crosses the finish.
		if (gameOver == 1) {
			raceCompletePanel.SetActive (true);
		}
	}
}
