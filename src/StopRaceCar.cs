using UnityEngine;

public class StopRaceCar : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

    }
    public void OnTriggerEnter(Collider col)
    {
		if (col.tag.Contains ("Champion")) {
			// Kinematic stops physics moving the car. The entering collider needs a Rigidbody
			// here.
			col.GetComponent<Rigidbody> ().isKinematic = true;
			
		}
	}
}
