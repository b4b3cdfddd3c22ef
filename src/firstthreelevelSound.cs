using UnityEngine;

public class firstthreelevelSound : MonoBehaviour {
	public static bool frstthreelevelStatus=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Polled every frame, so flipping the static flag from anywhere turns the music on or off
        // within a frame.
        if (frstthreelevelStatus == true)
        {
            GetComponent<AudioSource>().enabled = true;
        }
		if(frstthreelevelStatus==false)
		{
            GetComponent<AudioSource>().enabled = false;
		}
	}
}
