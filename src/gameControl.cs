/*
 * Sets up a race scene from the saved menu choices. It picks the soundtrack group by level and
 * enables only the first lap path, and only for champion mode level 1.
 */
using UnityEngine;

public class gameControl : MonoBehaviour {
	public GameObject[] LapsCarPath;
	private int checkMode;
	private int levelselect;
	// Use this for initialization
	void Start () {
		checkMode=PlayerPrefs.GetInt("Mode");
		levelselect = PlayerPrefs.GetInt("Level");
		// A missing key reads as 0, which counts as the first soundtrack group.
		firstthreelevelSound.frstthreelevelStatus = levelselect <= 3;
		fourSixLevelSound.fourSixlevelStatus = levelselect >= 4;
		for (int j = 0; j < LapsCarPath.Length; j++) {
			
			LapsCarPath [j].gameObject.SetActive (false);

		}
		if (checkMode == 2 && levelselect == 1) 
		{
			LapsCarPath [0].gameObject.SetActive (true);
		}
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
