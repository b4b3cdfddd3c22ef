/*
 * Tests the race places: four cars cross the Position trigger set numbers of times, then one frame
 * lets the place manager light one marker per car and set the player's place text. Crossing counts
 * carry on through a theory case, so each later order is reached by adding crossings only.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PositionTests
{
    /// <summary>
    /// Short names used in expected strings, in the same index order as CarNames and the four
    /// marker arrays.
    /// </summary>
    static readonly string[] Cars = { "Player", "Car1", "Car2", "Car3" };
    static readonly string[] CarNames = { "Player Car", "Level1Car1", "Level1Car2", "Level1Car3" };

    readonly GameObject trigger;
    readonly ManagePositionCar manager;
    readonly Collider[] colliders;
    /// <summary>
    /// Crossings made so far by each car, by index into Cars; they only grow within a test.
    /// </summary>
    readonly int[] counts = new int[4];

    public PositionTests()
    {
        EngineStandIn.Reset();
        trigger = new GameObject("Position") { tag = "Position" };
        trigger.AddComponent<PositionCollide>();
        manager = new GameObject("Positions").AddComponent<ManagePositionCar>();
        manager.curentposition = manager.gameObject.AddComponent<Text>();
        GameObject[] Markers(string car) => Enumerable.Range(1, 4).Select(p => new GameObject(car + " place " + p)).ToArray();
        manager.playerCarPosition = Markers("Player");
        manager.Car1Position = Markers("Car1");
        manager.Car2Position = Markers("Car2");
        manager.Car3Position = Markers("Car3");
        colliders = CarNames.Select(name => new GameObject(name).AddComponent<Collider>()).ToArray();
    }

    // Each car's lit places, 1 for first, "-" where none is lit.
    string Places()
    {
        var markers = new[] { manager.playerCarPosition, manager.Car1Position, manager.Car2Position, manager.Car3Position };
        return string.Join(" ", Cars.Select((car, i) =>
        {
            // A marker at index p - 1 stands for place p, so place 1 is the first marker.
            var lit = Enumerable.Range(1, 4).Where(p => markers[i][p - 1].activeSelf).ToArray();
            return car + ":" + (lit.Length == 0 ? "-" : string.Join("+", lit));
        }));
    }

    /// <summary>
    /// The car at index i of the order is expected in place i + 1, and a car absent from the order
    /// has no lit marker; for order Car1 Player this gives "Player:2 Car1:1 Car2:- Car3:-".
    /// </summary>
    static string Expected(string[] order) => string.Join(" ", Cars.Select(car =>
        car + ":" + (order.Contains(car) ? (Array.IndexOf(order, car) + 1).ToString() : "-")));

    // Lets the cars cross the Position trigger until their counts stand in the given order.
    void Reach(string[] order)
    {
        // Each car in the order is brought to top - i crossings, which is always above the current
        // maximum, so counts strictly fall along the order; from all zero, Car1 Player gives Car1
        // 2 and Player 1, and a following Player Car1 gives Player 4 and Car1 3.
        int top = counts.Max() + order.Length;
        for (int i = 0; i < order.Length; i++)
        {
            int car = Array.IndexOf(Cars, order[i]);
            for (; counts[car] < top - i; counts[car]++)
                EngineStandIn.Enter(trigger, colliders[car]);
        }
        // The frame after the crossings lets the manager's Update turn the new counts into lit
        // markers and text.
        EngineStandIn.Frame(0.1f);
    }

    [Theory]
    [InlineData(1, "Car1 Player", "Player Car1", "Car1 Player")]
    [InlineData(2, "Car1 Car2 Player", "Car1 Player Car2", "Car2 Car1 Player", "Player Car2 Car1")]
    [InlineData(3, "Car2 Car1 Car3 Player", "Player Car3 Car1 Car2", "Player Car2 Car3 Car1", "Car3 Player Car2 Car1",
        "Player Car1 Car2 Car3", "Car3 Car1 Car2 Player", "Car3 Car2 Player Car1", "Car2 Car3 Car1 Player")]
    public void PlacesFollowTheCrossings(int level, string grid, params string[] orders)
    {
        // The level is stored before the first frame so the scripts' Start can read it; the grid
        // is the expected starting order at that level.
        PlayerPrefs.SetInt("Level", level);
        EngineStandIn.Frame(0.1f);
        Assert.Equal(Expected(grid.Split(' ')), Places());

        foreach (var order in orders.Select(o => o.Split(' ')))
        {
            Reach(order);
            Assert.Equal(Expected(order), Places());
            // The place text is the player's 1-based position in the order.
            Assert.Equal((Array.IndexOf(order, "Player") + 1).ToString(), manager.curentposition.text);
        }
    }
}
