using UnityEngine;
using System;

public class RingCollect : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnTriggerEnter(Collider col)
    {
		if(col.tag.Contains("Player"))
        {
			EffectOn.effectOnflag = 1;
			// Destroys the parent, so the whole ring goes, not only this trigger.
			Destroy (transform.parent.gameObject);

		}


    }
}
