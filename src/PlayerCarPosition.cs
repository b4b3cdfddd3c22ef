using UnityEngine;

public class PlayerCarPosition : MonoBehaviour
{

    public static int playerPosition=0;
    // Use this for initialization
    void Start()
    {
        // The static value survives scene loads, so each start clears it.
        playerPosition = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
