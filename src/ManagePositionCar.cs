/*
 * Shows the live race order. PositionCollide increments the static counters each time a car passes
 * a checkpoint trigger and sets posFlag. From then on, Update compares the counters every frame
 * and, for each car, activates the marker at index place−1 and hides the others; the player's
 * place is also written to the text. Start resets the shared statics and shows the starting grid
 * for the level stored in PlayerPrefs, which decides whether two, three or four cars are ranked. A
 * car counts as ahead when it has more crossings.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManagePositionCar : MonoBehaviour
{

    /// <summary>
    /// Checkpoint crossings per car, raised only from outside this class. Because they are static
    /// they outlive a scene reload, which is why Start sets them back to 0.
    /// </summary>
    public static int playerCount = 0;
    public static int Car1Count = 0;
    public static int Car2Count = 0;
    public static int Car3Count = 0;
    /// <summary>
    /// Update stores each counter at its own index. A counter must therefore stay below 1000, or
    /// that write throws IndexOutOfRangeException.
    /// </summary>
    public int[] Car1array = new int[1000]; 
    public int[] Car2array = new int[1000];
    public int[] Car3array = new int[1000];
    public int[] Playerarray = new int[1000];
    public int[] sample= new int[1000];
    public int[] sample1 = new int[1000];
    /// <summary>
    /// Receives the player's place as a digit, "1" to "4".
    /// </summary>
    public Text curentposition;
    /// <summary>
    /// Marker sets, one per car, where index i stands for place i+1. Levels 2 and up touch indexes
    /// 0 to 3, so every set needs at least four entries; level 1 uses only 0 and 1.
    /// </summary>
    public GameObject[] Car1Position, Car2Position, Car3Position,playerCarPosition;
    /// <summary>
    /// Zero until the first checkpoint crossing. PositionCollide sets it to 1 and nothing here
    /// lowers it again, so ranking then runs every frame.
    /// </summary>
    public static int posFlag = 0;
    /// <summary>
    /// Cached once in Start, so a change to the saved level during the race has no effect on this
    /// instance.
    /// </summary>
    private int levelselect;
    // Use this for initialization
    void Start()
    {
        // The statics must be cleared before the first crossing of the new race. Otherwise counts
        // from an earlier race would carry into the comparisons.
        posFlag = 0;
        playerCount = 0;
        Car1Count = 0;
        Car2Count = 0;
        Car3Count = 0;
        // The loop bound comes from playerCarPosition, so the three rival arrays must be at least
        // as long or indexing throws. Hiding every marker first means only the grid chosen below
        // shows.
        for (int j = 0; j < playerCarPosition.Length; j++)
        {
            Car1Position[j].gameObject.SetActive(false);
            Car2Position[j].gameObject.SetActive(false);
            Car3Position[j].gameObject.SetActive(false);
            playerCarPosition[j].gameObject.SetActive(false);


        }
        // GetInt returns 0 when the key is missing. A value of 0 matches none of the grids,
        // leaving every marker hidden and Update doing no ranking.
        levelselect = PlayerPrefs.GetInt("Level");
        //rank For levels
        if (levelselect == 1)
        {
            // Level 1 grid: Car1 in first place and the player second. Car2 and Car3 take no part.
            Car1Position[0].gameObject.SetActive(true);
            playerCarPosition[1].gameObject.SetActive(true);

        }

        // Level 2 grid: Car1 first, Car2 second, player third.
        if (levelselect == 2)

        {
            Car1Position[0].gameObject.SetActive(true);
            Car2Position[1].gameObject.SetActive(true);
            playerCarPosition[2].gameObject.SetActive(true);
        }
        // Levels 3 and up use the four-car grid, with Car2 ahead of Car1 at the start.
        if (levelselect >= 3)
        {
            Car2Position[0].gameObject.SetActive(true);
            Car1Position[1].gameObject.SetActive(true);
            Car3Position[2].gameObject.SetActive(true);
            playerCarPosition[3].gameObject.SetActive(true);

        }


    }

    // Update is called once per frame
    void Update()
    {

        // Skips ranking until some car has crossed a checkpoint. Until then, the start grid from
        // Start stays shown.
        if (posFlag == 1)
        {

            // Two-car ranking. Counts compare strictly, so on a tie neither branch runs and both
            // the markers and the text keep their last state. Example: Car1Count 3 and playerCount
            // 2 give text "2", with Car1 on marker 0 and the player on marker 1.
            if (levelselect == 1)
            {
                Car1array[Car1Count] = Car1Count;

                Playerarray[playerCount] = playerCount;
                if (Car1Count > playerCount)
                {
                    curentposition.text = "2";
                    Car1Position[0].gameObject.SetActive(true);
                    Car1Position[1].gameObject.SetActive(false);
                    playerCarPosition[1].gameObject.SetActive(true);
                    playerCarPosition[0].gameObject.SetActive(false);

                }
                else if (Car1Count < playerCount)
                    {
                        curentposition.text = "1";
                        playerCarPosition[0].gameObject.SetActive(true);
                        playerCarPosition[1].gameObject.SetActive(false);
                        Car1Position[1].gameObject.SetActive(true);
                        Car1Position[0].gameObject.SetActive(false);

                    }
                }


            // Three-car ranking. Each car is placed on its own: its place is one plus the number
            // of rivals with a strictly higher count, found through the pairwise checks below.
            // Example: Car1 5, Car2 3, player 4 puts Car1 first, the player second with text "2",
            // and Car2 third.
            if (levelselect == 2)
            {

                Car1array[Car1Count] = Car1Count;
                Car2array[Car2Count] = Car2Count;
                Playerarray[playerCount] = playerCount;
                // Car1 ahead of Car2 is first if it is also ahead of the player, and second
                // otherwise.
                if (Car1Count > Car2Count)
                {
                    if (Car1Count > playerCount)
                    {
                       
                        Car1Position[0].gameObject.SetActive(true);
                        Car1Position[1].gameObject.SetActive(false);
                        Car1Position[2].gameObject.SetActive(false);
                        Car1Position[3].gameObject.SetActive(false);
                    }
                    if (Car1Count < playerCount)
                    {
                        //rank2
                        Car1Position[1].gameObject.SetActive(true);
                        Car1Position[0].gameObject.SetActive(false);
                        Car1Position[2].gameObject.SetActive(false);
                        Car1Position[3].gameObject.SetActive(false);
                      

                    }
                }
                // Car1 between the two, behind Car2 but ahead of the player, takes second place.
                if (Car1Count < Car2Count && Car1Count > playerCount)
                {
                    //rank2
                    Car1Position[1].gameObject.SetActive(true);
                    Car1Position[0].gameObject.SetActive(false);
                    Car1Position[2].gameObject.SetActive(false);
                    Car1Position[3].gameObject.SetActive(false);
                   

                }
                // The same checks for Car2, mirrored against Car1 and the player.
                if (Car2Count > Car1Count)
                {
                    if (Car2Count > playerCount)
                    {
                        Car2Position[0].gameObject.SetActive(true);
                        Car2Position[1].gameObject.SetActive(false);
                        Car2Position[2].gameObject.SetActive(false);
                        Car2Position[3].gameObject.SetActive(false);

                    }
                    if (Car2Count < playerCount)
                    {

                        Car2Position[1].gameObject.SetActive(true);
                        Car2Position[0].gameObject.SetActive(false);
                        Car2Position[2].gameObject.SetActive(false);
                        Car2Position[3].gameObject.SetActive(false);

                    }
                }
                if (Car2Count < Car1Count && Car2Count > playerCount)
                {

                    Car2Position[1].gameObject.SetActive(true);
                    Car2Position[0].gameObject.SetActive(false);
                    Car2Position[2].gameObject.SetActive(false);
                    Car2Position[3].gameObject.SetActive(false);

                }
                // Player ahead of Car1 is first if also ahead of Car2, and second if behind it.
                if (playerCount > Car1Count)
                {
                    if (playerCount > Car2Count)
                    {
                        curentposition.text = "1";
                        playerCarPosition[0].gameObject.SetActive(true);
                        playerCarPosition[1].gameObject.SetActive(false);
                        playerCarPosition[2].gameObject.SetActive(false);
                        playerCarPosition[3].gameObject.SetActive(false);

                    }
                    // Ahead of Car1 but behind Car2 gives second place and text "2".
                    if (playerCount < Car2Count)
                    {
                        curentposition.text = "2";
                        playerCarPosition[1].gameObject.SetActive(true);
                        playerCarPosition[0].gameObject.SetActive(false);
                        playerCarPosition[2].gameObject.SetActive(false);
                        playerCarPosition[3].gameObject.SetActive(false);

                    }
                }
                // Player between the rivals with Car1 ahead gives second place. The mirrored case,
                // with Car2 ahead, is handled by the nested check above.
                if (playerCount < Car1Count && playerCount > Car2Count)
                {
                    curentposition.text = "2";
                    playerCarPosition[1].gameObject.SetActive(true);
                    playerCarPosition[0].gameObject.SetActive(false);
                    playerCarPosition[2].gameObject.SetActive(false);
                    playerCarPosition[3].gameObject.SetActive(false);

                }
                // Behind both rivals is third place, the last slot in this mode.
                if (playerCount < Car1Count && playerCount < Car2Count)
                {
                    curentposition.text = "3";
                    playerCarPosition[2].gameObject.SetActive(true);
                    playerCarPosition[3].gameObject.SetActive(false);
                    playerCarPosition[0].gameObject.SetActive(false);
                    playerCarPosition[1].gameObject.SetActive(false);

                }
                // Car1 behind both others moves to marker 2, last place in a three-car race.
                // Marker 3 is hidden as well, although no car reaches it in this mode.
                if (Car1Count < Car2Count && Car1Count < playerCount)
                {
                    Car1Position[2].gameObject.SetActive(true);
                    Car1Position[3].gameObject.SetActive(false);
                    Car1Position[0].gameObject.SetActive(false);
                    Car1Position[1].gameObject.SetActive(false);

                }
                // The same last-place rule for Car2.
                if (Car2Count < Car1Count && Car2Count < playerCount)
                {
                    Car2Position[2].gameObject.SetActive(true);
                    Car2Position[3].gameObject.SetActive(false);
                    Car2Position[0].gameObject.SetActive(false);
                    Car2Position[1].gameObject.SetActive(false);

                }
            }
            //LevelsRank
            if (levelselect >= 3)
            {
                // Four-car ranking, using the same rule: place equals one plus the number of
                // rivals strictly ahead. Each car's tree first compares it with two rivals, and
                // the player comparison then decides between the two places left. A tie with any
                // compared rival stops the branches that need it, so that car keeps whatever
                // marker it had. Example: Car1 6, Car2 4, Car3 7, player 5 gives Car3 first, Car1
                // second, the player third with text "3", and Car2 fourth.
                Car1array[Car1Count] = Car1Count;
                Car2array[Car2Count] = Car2Count;
                Car3array[Car3Count] = Car3Count;
                Playerarray[playerCount] = playerCount;


                // Car1 ahead of Car2: if also ahead of Car3, place 1 or 2 remains; if behind Car3,
                // place 2 or 3 remains. The player comparison settles which.
                if (Car1Count > Car2Count)
                {
                    if (Car1Count > Car3Count)
                    {

                        if (Car1Count > playerCount)
                        {
                            Car1Position[0].gameObject.SetActive(true);
                            Car1Position[1].gameObject.SetActive(false);
                            Car1Position[2].gameObject.SetActive(false);
                            Car1Position[3].gameObject.SetActive(false);
                        }
                        // Ahead of both rivals but behind the player is second place, marker 1.
                        if (Car1Count < playerCount)
                        {
                            Car1Position[1].gameObject.SetActive(true);
                            Car1Position[0].gameObject.SetActive(false);
                            Car1Position[2].gameObject.SetActive(false);
                            Car1Position[3].gameObject.SetActive(false);
                        }





                    }
                    if (Car1Count < Car3Count)
                    {
                        if (Car1Count > playerCount)
                        {
                            Car1Position[1].gameObject.SetActive(true);
                            Car1Position[0].gameObject.SetActive(false);
                            Car1Position[2].gameObject.SetActive(false);
                            Car1Position[3].gameObject.SetActive(false);
                        }
                        if (Car1Count < playerCount)
                        {
                            Car1Position[2].gameObject.SetActive(true);
                            Car1Position[3].gameObject.SetActive(false);
                            Car1Position[0].gameObject.SetActive(false);
                            Car1Position[1].gameObject.SetActive(false);
                        }
                    }
                }
                // Car1 behind Car2: ahead of Car3 leaves place 2 or 3, and behind Car3 leaves
                // place 3 or 4.
                if (Car1Count < Car2Count)
                {
                    if (Car1Count > Car3Count)
                    {

                        if (Car1Count > playerCount)
                        {
                            Car1Position[1].gameObject.SetActive(true);
                            Car1Position[0].gameObject.SetActive(false);
                            Car1Position[2].gameObject.SetActive(false);
                            Car1Position[3].gameObject.SetActive(false);
                        }
                        if (Car1Count < playerCount)
                        {
                            Car1Position[2].gameObject.SetActive(true);
                            Car1Position[0].gameObject.SetActive(false);
                            Car1Position[1].gameObject.SetActive(false);
                            Car1Position[3].gameObject.SetActive(false);
                        }




                    }
                    if (Car1Count < Car3Count)
                    {

                        if (Car1Count > playerCount)
                        {
                            Car1Position[2].gameObject.SetActive(true);
                            Car1Position[0].gameObject.SetActive(false);
                            Car1Position[1].gameObject.SetActive(false);
                            Car1Position[3].gameObject.SetActive(false);
                        }
                        if (Car1Count < playerCount)
                        {
                            Car1Position[3].gameObject.SetActive(true);
                            Car1Position[2].gameObject.SetActive(false);
                            Car1Position[0].gameObject.SetActive(false);
                            Car1Position[1].gameObject.SetActive(false);
                        }
                    }
                }
                // Car2 tree, with the same shape, comparing Car2 first against Car1 and Car3.
                if (Car2Count > Car1Count)
                {
                    if (Car2Count > Car3Count)
                    {

                        if (Car2Count > playerCount)
                        {
                            Car2Position[0].gameObject.SetActive(true);
                            Car2Position[1].gameObject.SetActive(false);
                            Car2Position[2].gameObject.SetActive(false);
                            Car2Position[3].gameObject.SetActive(false);
                        }
                        if (Car2Count < playerCount)
                        {
                            Car2Position[1].gameObject.SetActive(true);
                            Car2Position[0].gameObject.SetActive(false);
                            Car2Position[2].gameObject.SetActive(false);
                            Car2Position[3].gameObject.SetActive(false);
                        }




                    }
                    if (Car2Count < Car3Count)
                    {

                        if (Car2Count > playerCount)
                        {
                            Car2Position[1].gameObject.SetActive(true);
                            Car2Position[0].gameObject.SetActive(false);
                            Car2Position[2].gameObject.SetActive(false);
                            Car2Position[3].gameObject.SetActive(false);
                        }
                        if (Car2Count < playerCount)
                        {
                            Car2Position[2].gameObject.SetActive(true);
                            Car2Position[3].gameObject.SetActive(false);
                            Car2Position[0].gameObject.SetActive(false);
                            Car2Position[1].gameObject.SetActive(false);
                        }

                    }


                }

                // Car2 behind Car1 is place 2 or 3 if ahead of Car3, and place 3 or 4 if behind
                // it.
                if (Car2Count < Car1Count)
                {
                    if (Car2Count > Car3Count)
                    {

                        if (Car2Count > playerCount)
                        {
                            Car2Position[1].gameObject.SetActive(true);
                            Car2Position[0].gameObject.SetActive(false);
                            Car2Position[2].gameObject.SetActive(false);
                            Car2Position[3].gameObject.SetActive(false);
                        }
                        if (Car2Count < playerCount)
                        {
                            Car2Position[2].gameObject.SetActive(true);
                            Car2Position[0].gameObject.SetActive(false);
                            Car2Position[1].gameObject.SetActive(false);
                            Car2Position[3].gameObject.SetActive(false);

                        }




                    }
                    if (Car2Count < Car3Count)
                    {

                        if (Car2Count > playerCount)
                        {
                            Car2Position[2].gameObject.SetActive(true);
                            Car2Position[0].gameObject.SetActive(false);
                            Car2Position[1].gameObject.SetActive(false);
                            Car2Position[3].gameObject.SetActive(false);
                        }
                        if (Car2Count < playerCount)
                        {
                            // Behind Car1, Car3 and the player gives last place, marker 3.
                            Car2Position[3].gameObject.SetActive(true);
                            Car2Position[2].gameObject.SetActive(false);
                            Car2Position[0].gameObject.SetActive(false);
                            Car2Position[1].gameObject.SetActive(false);
                        }

                    }


                }


                // Car3 tree, comparing Car3 first against Car1 and Car2.
                if (Car3Count > Car1Count)
                {
                    if (Car3Count > Car2Count)
                    {

                        if (Car3Count > playerCount)
                        {
                            Car3Position[0].gameObject.SetActive(true);
                            Car3Position[1].gameObject.SetActive(false);
                            Car3Position[2].gameObject.SetActive(false);
                            Car3Position[3].gameObject.SetActive(false);
                        }
                        if (Car3Count < playerCount)
                        {
                            Car3Position[1].gameObject.SetActive(true);
                            Car3Position[0].gameObject.SetActive(false);
                            Car3Position[2].gameObject.SetActive(false);
                            Car3Position[3].gameObject.SetActive(false);



                        }




                    }
                    if (Car3Count < Car2Count)
                    {

                        if (Car3Count > playerCount)
                        {
                            Car3Position[1].gameObject.SetActive(true);
                            Car3Position[0].gameObject.SetActive(false);
                            Car3Position[2].gameObject.SetActive(false);
                            Car3Position[3].gameObject.SetActive(false);
                        }
                        if (Car3Count < playerCount)
                        {
                            Car3Position[2].gameObject.SetActive(true);
                            Car3Position[3].gameObject.SetActive(false);
                            Car3Position[0].gameObject.SetActive(false);
                            Car3Position[1].gameObject.SetActive(false);
                        }


                    }


                }

                // Car3 behind Car1. This branch is the only path that gives Car3 marker 3, since
                // there is no flat last-place check for it below.
                if (Car3Count < Car1Count)
                {
                    if (Car3Count > Car2Count)
                    {

                        if (Car3Count > playerCount)
                        {
                            Car3Position[1].gameObject.SetActive(true);
                            Car3Position[0].gameObject.SetActive(false);
                            Car3Position[2].gameObject.SetActive(false);
                            Car3Position[3].gameObject.SetActive(false);
                        }
                        if (Car3Count < playerCount)
                        {
                            Car3Position[2].gameObject.SetActive(true);
                            Car3Position[0].gameObject.SetActive(false);
                            Car3Position[1].gameObject.SetActive(false);
                            Car3Position[3].gameObject.SetActive(false);
                        }




                    }
                    if (Car3Count < Car2Count)
                    {

                        if (Car3Count > playerCount)
                        {
                            Car3Position[2].gameObject.SetActive(true);
                            Car3Position[0].gameObject.SetActive(false);
                            Car3Position[1].gameObject.SetActive(false);
                            Car3Position[3].gameObject.SetActive(false);
                        }
                        if (Car3Count < playerCount)
                        {
                            Car3Position[3].gameObject.SetActive(true);
                            Car3Position[2].gameObject.SetActive(false);
                            Car3Position[0].gameObject.SetActive(false);
                            Car3Position[1].gameObject.SetActive(false);
                        }

                    }


                }








                // Player tree. Each branch writes the place as text and turns on the matching
                // player marker. When the player ties Car1, neither this branch nor the next one
                // runs and the text keeps its last value.
                if (playerCount > Car1Count)
                {
                    if (playerCount > Car2Count)
                    {
                        if (playerCount > Car3Count)
                        {
                            curentposition.text = "1";
                            playerCarPosition[0].gameObject.SetActive(true);
                            playerCarPosition[1].gameObject.SetActive(false);
                            playerCarPosition[2].gameObject.SetActive(false);
                            playerCarPosition[3].gameObject.SetActive(false);
                        }
                        // Ahead of Car1 and Car2 but behind Car3 is second place, text "2".
                        if (playerCount < Car3Count)
                        {
                            curentposition.text = "2";
                            playerCarPosition[1].gameObject.SetActive(true);
                            playerCarPosition[0].gameObject.SetActive(false);
                            playerCarPosition[2].gameObject.SetActive(false);
                            playerCarPosition[3].gameObject.SetActive(false);
                        }







                    }
                    if (playerCount < Car2Count)
                    {

                        if (playerCount > Car3Count)
                        {
                            curentposition.text = "2";
                            playerCarPosition[1].gameObject.SetActive(true);
                            playerCarPosition[0].gameObject.SetActive(false);
                            playerCarPosition[2].gameObject.SetActive(false);
                            playerCarPosition[3].gameObject.SetActive(false);
                        }
                        if (playerCount < Car3Count)
                        {
                            curentposition.text = "3";
                            playerCarPosition[2].gameObject.SetActive(true);
                            playerCarPosition[3].gameObject.SetActive(false);
                            playerCarPosition[0].gameObject.SetActive(false);
                            playerCarPosition[1].gameObject.SetActive(false);
                        }


                    }
                }
                // Player behind Car1 is place 2 or 3 when ahead of Car2, and place 3 or 4 when
                // behind it.
                if (playerCount < Car1Count)
                {
                    if (playerCount > Car2Count)
                    {
                        if (playerCount > Car3Count)
                        {
                            curentposition.text = "2";
                            playerCarPosition[1].gameObject.SetActive(true);
                            playerCarPosition[0].gameObject.SetActive(false);
                            playerCarPosition[2].gameObject.SetActive(false);
                            playerCarPosition[3].gameObject.SetActive(false);
                        }
                        if (playerCount < Car3Count)
                        {
                            curentposition.text = "3";
                            playerCarPosition[2].gameObject.SetActive(true);
                            playerCarPosition[0].gameObject.SetActive(false);
                            playerCarPosition[1].gameObject.SetActive(false);
                            playerCarPosition[3].gameObject.SetActive(false);
                        }





                    }
                    if (playerCount < Car2Count)
                    {

                        if (playerCount > Car3Count)
                        {
                            curentposition.text = "3";
                            playerCarPosition[2].gameObject.SetActive(true);
                            playerCarPosition[0].gameObject.SetActive(false);
                            playerCarPosition[1].gameObject.SetActive(false);
                            playerCarPosition[3].gameObject.SetActive(false);
                        }
                        if (playerCount < Car3Count)
                        {
                            // Behind all three rivals is fourth place.
                            curentposition.text = "4";
                            playerCarPosition[3].gameObject.SetActive(true);
                            playerCarPosition[2].gameObject.SetActive(false);
                            playerCarPosition[0].gameObject.SetActive(false);
                            playerCarPosition[1].gameObject.SetActive(false);
                        }


                    }
                }
                // Behind all three rivals gives place 4, the same result the nested tree reaches
                // for this case.
                if (playerCount < Car1Count && playerCount < Car2Count && playerCount < Car3Count)
                {
                    curentposition.text = "4";
                    playerCarPosition[3].gameObject.SetActive(true);
                    playerCarPosition[2].gameObject.SetActive(false);
                    playerCarPosition[0].gameObject.SetActive(false);
                    playerCarPosition[1].gameObject.SetActive(false);

                }
                // Car1 behind everyone gets marker 3, matching the last-place branch of its nested
                // tree.
                if (Car1Count < Car2Count && Car1Count < Car3Count && Car1Count < playerCount)
                {
                    Car1Position[3].gameObject.SetActive(true);
                    Car1Position[2].gameObject.SetActive(false);
                    Car1Position[0].gameObject.SetActive(false);
                    Car1Position[1].gameObject.SetActive(false);

                }
                // Car2 behind everyone gets marker 3.
                if (Car2Count < Car1Count && Car2Count < Car3Count && Car2Count < playerCount)
                {
                    Car2Position[3].gameObject.SetActive(true);
                    Car2Position[2].gameObject.SetActive(false);
                    Car2Position[0].gameObject.SetActive(false);
                    Car2Position[1].gameObject.SetActive(false);

                }
            }

        }
    }


}
