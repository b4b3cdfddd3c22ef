using UnityEngine;

public class SpeedUp : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider Hit)
    {
       // Contains matches substrings, so any tag that includes "Champion" enters here.
       if (Hit.tag.Contains("Champion"))
        {




        }
    }
}
