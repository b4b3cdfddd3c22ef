using UnityEngine;

public class EffectOn : MonoBehaviour {
	public static int effectOnflag = 0;
	public ParticleSystem effect;
	// Use this for initialization
	void Start () {
		effectOnflag = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// RingCollect sets the flag; clearing it here plays the effect once per ring.
		if (effectOnflag == 1) {
			effect.Play ();
			effectOnflag = 0;
		}
	}
}
