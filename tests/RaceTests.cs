using UnityEngine;
using UnityStandardAssets.Water;
using Xunit;

public class RaceTests
{
    public RaceTests() => EngineStandIn.Reset();

    /// <summary>
    /// A car is a tagged object with a Rigidbody; the returned collider is what a trigger script
    /// receives.
    /// </summary>
    static Collider Car(string name, string tag)
    {
        var car = new GameObject(name) { tag = tag };
        car.AddComponent<Rigidbody>();
        return car.AddComponent<Collider>();
    }

    [Fact]
    public void OnlyThePlayerOverTheFinishCompletesTheRace()
    {
        var finish = new GameObject("Finish");
        finish.AddComponent<PlayerRaceComplete>();
        var manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager.raceCompletePanel = new GameObject("RaceCompletePanel");
        // The first frame runs GameManager.Start, which hides the panel and clears the static
        // gameOver left by any earlier race.
        EngineStandIn.Frame(0.1f);
        Assert.False(manager.raceCompletePanel.activeSelf);

        // A Champion crossing the finish must not complete the race; only the Player-tagged car
        // does.
        EngineStandIn.Enter(finish, Car("Level1Car1", "Champion"));
        EngineStandIn.Frame(0.1f);
        Assert.False(manager.raceCompletePanel.activeSelf);

        EngineStandIn.Enter(finish, Car("Player Car", "Player"));
        EngineStandIn.Frame(0.1f);
        Assert.True(manager.raceCompletePanel.activeSelf);
    }

    [Fact]
    public void TheRingTurnsAndThePlayerCollectsIt()
    {
        var ring = new GameObject("Ring");
        ring.AddComponent<RotateRing>();
        var trigger = new GameObject("RingTrigger");
        trigger.transform.parent = ring.transform;
        trigger.AddComponent<RingCollect>();
        var effect = new GameObject("Effect").AddComponent<EffectOn>();
        effect.effect = effect.gameObject.AddComponent<ParticleSystem>();
        // One half-second frame starts and updates the scripts; the ring is expected to have
        // turned only about z, to 25.
        EngineStandIn.Frame(0.5f);
        Assert.Equal(new Vector3(0, 0, 25), ring.transform.eulerAngles);
        Assert.False(effect.effect.isPlaying);

        // A rival entering the ring trigger leaves the ring in place.
        EngineStandIn.Enter(trigger, Car("Level1Car1", "Champion"));
        Assert.True(ring);
        EngineStandIn.Enter(trigger, Car("Player Car", "Player"));
        EngineStandIn.Frame(0.5f);
        Assert.False(ring);
        Assert.False(trigger);
        Assert.True(effect.effect.isPlaying);
        // EffectOn clears the static flag in the frame that plays the effect, so one ring plays it
        // once.
        Assert.Equal(0, EffectOn.effectOnflag);
    }

    [Fact]
    public void TriggersStopAndTurnTheRivalsOnly()
    {
        var stop = new GameObject("Stop");
        stop.AddComponent<StopRaceCar>();
        var player = Car("Player Car", "Player");
        var rival = Car("Level1Car1", "Champion");
        // The player entering the stop trigger stays non-kinematic, while a rival is made
        // kinematic.
        EngineStandIn.Enter(stop, player);
        Assert.False(player.GetComponent<Rigidbody>().isKinematic);
        EngineStandIn.Enter(stop, rival);
        Assert.True(rival.GetComponent<Rigidbody>().isKinematic);

        var hit = new GameObject("Hit");
        hit.AddComponent<racerHit>();
        var second = Car("Level1Car2", "Champion");
        // A frame is run before the hit trigger, so the scripts have started and deltaTime is
        // 0.02.
        EngineStandIn.Frame(0.02f);
        EngineStandIn.Enter(hit, player);
        EngineStandIn.Enter(hit, second);
        // The test expects the turn of -30 about y on the first rival created, not on the second
        // rival that entered the trigger last.
        Assert.Equal(new Vector3(0, -30, 0), rival.transform.eulerAngles);
        Assert.Equal(new Vector3(0, 0, 0), second.transform.eulerAngles);
    }

    /// <summary>
    /// Cases: championship level 1 shows the path and the levels 1-3 music; free mode hides the
    /// path; level 4 hides it and plays the levels 4-6 music.
    /// </summary>
    [Theory]
    [InlineData(2, 1, true, true)]
    [InlineData(1, 1, false, true)]
    [InlineData(2, 4, false, false)]
    public void GameControlShowsTheLapPathAndPicksTheMusic(int mode, int level, bool pathShown, bool firstThreeMusic)
    {
        PlayerPrefs.SetInt("Mode", mode);
        PlayerPrefs.SetInt("Level", level);
        var control = new GameObject("GameControl").AddComponent<gameControl>();
        control.LapsCarPath = new[] { new GameObject("Path1"), new GameObject("Path2") };
        var firstThree = new GameObject("Music1-3").AddComponent<AudioSource>();
        firstThree.gameObject.AddComponent<firstthreelevelSound>();
        var fourSix = new GameObject("Music4-6").AddComponent<AudioSource>();
        fourSix.gameObject.AddComponent<fourSixLevelSound>();
        EngineStandIn.Frame(0.1f);
        Assert.Equal(pathShown, control.LapsCarPath[0].activeSelf);
        // Only the first lap path is expected to be shown, even when a second one exists.
        Assert.False(control.LapsCarPath[1].activeSelf);
        Assert.Equal(firstThreeMusic, firstThree.enabled);
        Assert.Equal(!firstThreeMusic, fourSix.enabled);
    }

    [Fact]
    public void WaterScrollsItsWavesWrappedIntoOne()
    {
        var material = new Material();
        // The material's wave values are set before any frame, since WaterBasic reads them while
        // the frame runs.
        material.SetVector("WaveSpeed", new Vector4(1.25f, -0.25f, 3, 0.5f));
        material.SetFloat("_WaveScale", 0.5f);
        var water = new GameObject("Water");
        water.AddComponent<Renderer>().sharedMaterial = material;
        water.AddComponent<WaterBasic>();
        // This second water has no Renderer, and the frame must still complete.
        new GameObject("Bare water").AddComponent<WaterBasic>();
        EngineStandIn.Frame(40);
        Assert.Equal(new Vector4(0.25f, 0.75f, 0, 0.5f), material.GetVector("_WaveOffset"));
    }
}
