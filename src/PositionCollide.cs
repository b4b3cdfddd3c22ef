/*
 * Counts checkpoint crossings. A trigger tagged "Position" matches the entering object's
 * GameObject name against the player car and three rival names, increments that car's static
 * counter in ManagePositionCar, and sets posFlag so ranking starts. Names that match none of the
 * four are ignored, and each entry of a matched car adds exactly one.
 */
using UnityEngine;

public class PositionCollide : MonoBehaviour
{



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
        if (col.gameObject.name== "Player Car" && gameObject.tag== "Position" )
        {
         
            ManagePositionCar.playerCount++;
            ManagePositionCar.posFlag = 1;
            print("P");
        }
        else if(col.gameObject.name=="Level1Car1" && gameObject.tag == "Position")
        {
            ManagePositionCar.Car1Count++;
            ManagePositionCar.posFlag = 1;
            print("C1");
        }
        else if (col.gameObject.name == "Level1Car2" && gameObject.tag == "Position")
        {
            ManagePositionCar.Car2Count++;
            ManagePositionCar.posFlag = 1;
            print("C2");
        }
        else if (col.gameObject.name == "Level1Car3" && gameObject.tag == "Position")
        {
            ManagePositionCar.Car3Count++;
            ManagePositionCar.posFlag = 1;
            print("C3");
        }
    }
}
