using UnityEngine;

public class RotateRing : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Spins 50 degrees per second around local Z, independent of frame rate.
        transform.Rotate(0.0f, 0.0f, Time.deltaTime * 50.0f);

    }
}
