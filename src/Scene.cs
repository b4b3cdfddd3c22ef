using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Scene names must match entries in Build Settings, or LoadScene fails at runtime.
	/// </summary>
	public void ForestRoad() {
		SceneManager.LoadScene ("Freemode");
	}
	public void LakeScene() {
		SceneManager.LoadScene ("race_track_lake");
	}
	public void MainScene() {
		SceneManager.LoadScene ("SampleScene");
	}
}
