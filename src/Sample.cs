using UnityEngine;
using UnityEngine.SceneManagement;

public class Sample : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void restart()
    {
        SceneManager.LoadScene("Freemode");
    }
    public void restarterrain()
    {
        SceneManager.LoadScene("race_track_lake");
    }

    /// <summary>
    /// Goes through the loading scene, unlike Scene.ForestRoad, which opens Freemode directly.
    /// </summary>
    public void ForestRoad() {
		SceneManager.LoadScene ("Loadingscene");
	}
	public void LakeScene() {
	 SceneManager.LoadScene ("race_track_lake");
	}
}
