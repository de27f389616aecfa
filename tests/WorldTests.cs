/*
 * Checks the scripts around the bird one at a time: ads, scene loading, the following camera and
 * background, ground pieces, obstacle spawning and PosCena. Each test runs in a freshly cleared
 * Game scene holding a MainCamera, with the clock at zero and deltaTime at 0.25, which a float
 * holds exactly, so timed checks do not drift.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// Jobs 6 to 12: the ads, the scenes and the world around the bird.
public class WorldTests
{
    private readonly GameObject camera;

    public WorldTests()
    {
        SceneManager.LoadScene("Game");
        camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        (Time.time, Time.deltaTime) = (0, 0.25f);
    }

    /// <summary>
    /// Names the object after its tag, so the tag alone identifies it.
    /// </summary>
    private static Collider2D Collider(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider2D>();

    [Fact]
    public void AnEmptyZoneShowsTheVideo()
    {
        AdsController ads = camera.AddComponent<AdsController>();
        // An empty zone is expected to fall back to the video placement; any other zone is passed
        // through.
        ads.ShowAds("");
        Assert.Equal("video", Advertisement.lastZone);
        ads.ShowAds("bonus");
        Assert.Equal("bonus", Advertisement.lastZone);
    }

    [Fact]
    public void StartSetsSixteenByNineAndPlaySceneLoadsTheScene()
    {
        camera.AddComponent<GameController>().gameObject.SendMessage("Start");
        Assert.Equal(16f / 9, Camera.main.aspect);
        camera.GetComponent<GameController>().PlayScene("Menu");
        // The old camera is gone from Find once the load clears the scene list.
        Assert.Equal(("Menu", null), (SceneManager.loadedScene, GameObject.Find("Main Camera")));
    }

    [Fact]
    public void CameraAndBackgroundFollowTheBirdUntilItDies()
    {
        Animator anim = new GameObject("Bird").AddComponent<Animator>();
        camera.transform.position = new Vector3(4, 1, -10);
        camera.AddComponent<CameraSeguir>();
        BackGround scroll = camera.AddComponent<BackGround>();
        (scroll.currentMaterial, scroll.Speed) = (new Material(), 0.5f);
        camera.SendMessage("Start");
        // The bird walks from x 1 to x 5 and is dead on the last step. The expected 0.5 equals
        // four live frames of Speed 0.5 × deltaTime 0.25, and 8 is the last live x of 4 plus the
        // camera's starting 4; y stays at 1.
        for (int x = 1; x <= 5; x++)
        {
            anim.SetBool("Dead", x == 5);
            anim.transform.position.x = x;
            camera.SendMessage("Update");
        }
        Assert.Equal((8f, 1f, 0.5f), (camera.transform.position.x, camera.transform.position.y, scroll.currentMaterial.GetTextureOffset("_MainTex").x));
    }

    [Fact]
    public void TheBirdEnteringAGroundPieceMovesTheNextPastIt()
    {
        GameObject ground = new GameObject("Ground1");
        Transform next = ground.AddComponent<GroundMove>().proxGround = new GameObject("Ground2").transform;
        (ground.transform.position.x, next.position.y) = (10, -4);
        // A Ponto collider leaves the next piece alone; only the Bird moves it, to 10 + 20.48 =
        // 30.48, with its y kept.
        ground.SendMessage("OnTriggerEnter2D", Collider("Ponto"));
        Assert.Equal(0, next.position.x);
        ground.SendMessage("OnTriggerEnter2D", Collider("Bird"));
        Assert.Equal((30.48f, -4f), (next.position.x, next.position.y));
    }

    [Fact]
    public void AnObstacleIsPlacedAheadOfTheCameraAtStartAndEveryTempoSpawn()
    {
        camera.transform.position.x = 10;
        GameObject[] obstacles = Enumerable.Range(0, 6).Select(i => new GameObject("Obstaculo")).ToArray();
        Array.ForEach(obstacles, o => o.SetActive(false));
        SpawnCenarios spawner = new GameObject("Spawn").AddComponent<SpawnCenarios>();
        (spawner.Cenario1, spawner.Cenario2, spawner.Cenario3, spawner.TempoSpawn) = (obstacles[0..2], obstacles[2..4], obstacles[4..6], 1);
        spawner.gameObject.SendMessage("Start");
        for (int frame = 0; frame < 24; frame++)
        {
            // TempoSpawn 1 over 0.25 s frames means one more active obstacle every fourth frame
            // after the first one placed at Start, for example 3 at frames 8–11, capped at 6.
            Assert.Equal(Math.Min(6, 1 + frame / 4), obstacles.Count(o => o.activeSelf));
            Time.time += Time.deltaTime;
            MonoBehaviour.ResumeCoroutines();
        }
        // The camera never moves, so every obstacle ends at the same x.
        Assert.All(obstacles, o => Assert.Equal((true, 25.121f), (o.activeSelf, o.transform.position.x)));
    }

    [Fact]
    public void AnApagarObjectLeavingPosCenaIsDeactivated()
    {
        Collider2D obstacle = Collider("Apagar"), bird = Collider("Bird");
        GameObject posCena = new GameObject("PosCena");
        posCena.AddComponent<PosCena>();
        posCena.SendMessage("OnTriggerExit2D", obstacle);
        // Only the Apagar-tagged object that leaves is deactivated; the Bird stays active.
        posCena.SendMessage("OnTriggerExit2D", bird);
        Assert.Equal((false, true), (obstacle.gameObject.activeSelf, bird.gameObject.activeSelf));
    }
}
