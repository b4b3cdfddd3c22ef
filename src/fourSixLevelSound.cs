using UnityEngine;

public class fourSixLevelSound : MonoBehaviour {
	public static bool fourSixlevelStatus=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Polled every frame, so flipping the static flag from anywhere turns the music on or off
        // within a frame.
        if (fourSixlevelStatus == true)
        {
            GetComponent<AudioSource>().enabled = true;
        }
		if(fourSixlevelStatus==false)
		{
            GetComponent<AudioSource>().enabled = false;

        }
	}
}
