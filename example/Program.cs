// Plays the engine's part on the stand-in in stubs/: builds the menu and race scenes as the game's
// scenes hold them, clicks and drives frames and triggers, and prints what the game's classes computed.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static void Main(string[] args)
    {
        // The level comes from the first argument and defaults to 3; a non-number makes int.Parse
        // throw.
        int level = args.Length > 0 ? int.Parse(args[0]) : 3;
        // The level button is found by name on Loading, so 7 looks for Level7, finds nothing and
        // throws here before any scene is built.
        var levelButton = typeof(Loading).GetMethod("Level" + level) ?? throw new ArgumentException("the level is 1 to 6");

        // 1. The first scene: the menu panels and Loading wired to them.
        GameObject[] panels = { new GameObject("loading"), new GameObject("GameStart"), new GameObject("ModePanel"), new GameObject("LevelPanel") };
        // The panels must be set before the first frame, because Loading's Start runs then and
        // uses them.
        var menu = new GameObject("Canvas").AddComponent<Loading>();
        menu.loading = panels[0];
        menu.GameStart = panels[1];
        menu.ModePanel = panels[2];
        menu.LevelPanel = panels[3];
        // A zero-second frame runs each Start at time 0; the six one-second frames then bring
        // Time.time to 6 so the Invokes due by then run.
        EngineStandIn.Frame(0);
        for (int second = 1; second <= 6; second++)
            EngineStandIn.Frame(1);
        Console.WriteLine("Menu after 6 s: panels showing: " + string.Join(" ", panels.Where(p => p.activeSelf).Select(p => p.name))
            + "; native banners: " + string.Join(" ", admob.Admob.Instance().nativeBanners));

        // 2. The player's clicks.
        menu.ChampionMode();
        // Calls the level button's handler with no arguments, as a click would.
        levelButton.Invoke(menu, null);
        // PlayerPrefs gives 0 for a key never set; the scene is the last name LoadScene recorded,
        // and that load destroyed the menu objects.
        Console.WriteLine($"Clicked championship and level {level}: Mode {PlayerPrefs.GetInt("Mode")}, Level {PlayerPrefs.GetInt("Level")}, scene {EngineStandIn.LoadedScene}");

        // 3. The race scene.
        string[] carNames = { "Player Car", "Level1Car1", "Level1Car2", "Level1Car3" };
        var cars = carNames.Select(name =>
        {
            // Only the player car is tagged Player; rivals get Champion, the tag the race scripts
            // test against.
            var car = new GameObject(name) { tag = name == "Player Car" ? "Player" : "Champion" };
            car.AddComponent<Rigidbody>();
            return car.AddComponent<Collider>();
        }).ToArray();
        // markers[car][place - 1] is the object lit when that car holds that place, four per car.
        var markers = carNames.Select(name => Enumerable.Range(1, 4).Select(place => new GameObject(name + " place " + place)).ToArray()).ToArray();
        var positions = new GameObject("Positions").AddComponent<ManagePositionCar>();
        positions.playerCarPosition = markers[0];
        positions.Car1Position = markers[1];
        positions.Car2Position = markers[2];
        positions.Car3Position = markers[3];
        positions.curentposition = new GameObject("Place").AddComponent<Text>();
        var positionTrigger = new GameObject("Position") { tag = "Position" };
        positionTrigger.AddComponent<PositionCollide>();
        var control = new GameObject("GameControl").AddComponent<gameControl>();
        control.LapsCarPath = new[] { new GameObject("LapPath") };
        var firstThreeMusic = new GameObject("Music levels 1-3").AddComponent<AudioSource>();
        firstThreeMusic.gameObject.AddComponent<firstthreelevelSound>();
        var fourSixMusic = new GameObject("Music levels 4-6").AddComponent<AudioSource>();
        fourSixMusic.gameObject.AddComponent<fourSixLevelSound>();
        var ring = new GameObject("Ring");
        ring.AddComponent<RotateRing>();
        var ringTrigger = new GameObject("RingTrigger");
        ringTrigger.transform.parent = ring.transform;
        ringTrigger.AddComponent<RingCollect>();
        var effect = new GameObject("Effect").AddComponent<EffectOn>();
        effect.effect = effect.gameObject.AddComponent<ParticleSystem>();
        var finish = new GameObject("Finish");
        finish.AddComponent<PlayerRaceComplete>();
        var gameManager = new GameObject("GameManager").AddComponent<GameManager>();
        gameManager.raceCompletePanel = new GameObject("RaceCompletePanel");
        // This one frame starts every race script; the level and mode saved in step 2 are still in
        // PlayerPrefs.
        EngineStandIn.Frame(0.1f);
        // Each car with its lit places joined by "+", or "-" when none is lit; a player lit only
        // at place 2 reads "Player Car 2".
        string Places() => string.Join(", ", carNames.Select((name, car) =>
        {
            var lit = Enumerable.Range(1, 4).Where(place => markers[car][place - 1].activeSelf).ToArray();
            return name + " " + (lit.Length == 0 ? "-" : string.Join("+", lit));
        }));
        Console.WriteLine($"Race: starting places: {Places()}; lap path shows: {control.LapsCarPath[0].activeSelf}; "
            + $"music playing: levels 1-3 {firstThreeMusic.enabled}, levels 4-6 {fourSixMusic.enabled}");

        // 4. The named cars cross the Position trigger in turn.
        foreach (var name in args.Skip(1))
        {
            // The arguments after the level name cars to cross; an unknown name gets a new
            // untagged collider.
            var car = cars.FirstOrDefault(c => c.gameObject.name == name) ?? new GameObject(name).AddComponent<Collider>();
            EngineStandIn.Enter(positionTrigger, car);
            // A frame after each crossing lets the place manager redraw the markers and text.
            EngineStandIn.Frame(0.1f);
            Console.WriteLine($"{name} crosses: place text \"{positions.curentposition.text}\"; places: {Places()}");
        }

        // 5. The player through the ring and over the finish.
        EngineStandIn.Enter(ringTrigger, cars[0]);
        // Ring and finish are both entered before the frame, and the frame below lets EffectOn and
        // GameManager react.
        EngineStandIn.Enter(finish, cars[0]);
        EngineStandIn.Frame(0.1f);
        // !ring is true once the ring has been destroyed, since a destroyed object converts to
        // false.
        Console.WriteLine($"Player through the ring and over the finish: ring gone {!ring}, effect played {effect.effect.isPlaying}, "
            + $"race complete panel shows {gameManager.raceCompletePanel.activeSelf}");
    }
}
