using UnityEngine;
using System;

public class racerHit : MonoBehaviour
{
    public GameObject playerobject;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.tag.Contains("Champion"))
        {
            // Rotates the first object tagged Champion, which may not be the collider that
            // entered.
            playerobject = GameObject.FindGameObjectWithTag("Champion");
            // Yaw of deltaTime × -1500 degrees, about -25 degrees per hit at 60 fps.
            playerobject.transform.Rotate(0.0f, Time.deltaTime*-1500.0f, 0.0f);
        }
    }
}
