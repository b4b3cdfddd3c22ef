using UnityEngine;
using UnityEngine.SceneManagement;

public class BackButtons : MonoBehaviour {
	// One means the player came back from the garage, so Loading skips the splash.
	public static int garageCarSelect = 0;

	public void BackToMenu() {
		garageCarSelect = 1;
		SceneManager.LoadScene ("SampleScene");
	}
}
