using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-ins hold static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Jobs 1 to 3: the bird of the game scene, as the engine calls BirdController.
public class RoundTests
{
    private readonly GameObject bird = new GameObject("Bird");
    private readonly GameObject spawn = new GameObject("Spawn");
    private readonly BirdController controller;
    private readonly Rigidbody2D body;
    private readonly Animator animUI = new GameObject("Canvas").AddComponent<Animator>();

    public RoundTests()
    {
        SceneManager.LoadScene("Game");
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        PlayGamesPlatform.best.Clear();
        PlayerPrefs.SetInt("Top", 0);
        PlayService.Login();
        controller = bird.AddComponent<BirdController>();
        body = controller.Rgb = bird.AddComponent<Rigidbody2D>();
        (controller.ForcaPulo, controller.animUI, controller.spawn) = (300, animUI, spawn);
        (controller.anim, controller.AudioPlay) = (bird.AddComponent<Animator>(), bird.AddComponent<AudioSource>());
        (controller.texto, controller.textoScore, controller.textoTop) = (new Text(), new Text(), new Text());
        (controller.coinAudio, controller.hitAudio) = (new AudioClip { name = "coin" }, new AudioClip { name = "hit" });
        (controller.puncAudio, controller.deadAudio) = (new AudioClip { name = "punch" }, new AudioClip { name = "dead" });
        controller.ads = bird.AddComponent<AdsController>();
        Time.deltaTime = 0.1f;
        bird.SendMessage("Start");
    }

    private void Frame(params TouchPhase[] touches)
    {
        Input.touches = System.Array.ConvertAll(touches, phase => new Touch { phase = phase });
        bird.SendMessage("Update");
    }

    private string Played() => string.Join(",", controller.AudioPlay.played.ConvertAll(c => c.name));

    private void Hit(string tag) => bird.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject("Cano") { tag = tag } });

    private void Gap() => bird.SendMessage("OnTriggerEnter2D", new GameObject("Ponto") { tag = "Ponto" }.AddComponent<Collider2D>());

    [Fact]
    public void FirstTouchStartsTheRunAndEachBeganTouchFlapsWhileAlive()
    {
        Assert.Equal((0f, 5f), (body.gravityScale, body.velocity.x));
        Frame(TouchPhase.Began);
        Assert.True(spawn.activeSelf && animUI.GetBool("Inicio"));
        Assert.Equal(2, body.gravityScale);
        Assert.Equal(6, body.velocity.y);
        body.velocity = new Vector2(1, -4);
        Frame(TouchPhase.Began);
        Assert.Equal(new Vector2(5, 6), body.velocity);
        Frame(TouchPhase.Moved);
        Frame(TouchPhase.Began, TouchPhase.Began);
        controller.anim.SetBool("Dead", true);
        Frame(TouchPhase.Began);
        Assert.Equal("hit,hit", Played());
    }

    [Fact]
    public void BirdTiltsTowardItsFlight()
    {
        body.velocity = new Vector2(5, 2);
        Frame();
        Assert.Equal(6.75f, bird.transform.eulerAngles.z, 0.001f);
        body.velocity = new Vector2(5, 0);
        Frame();
        Assert.Equal(6.075f, bird.transform.eulerAngles.z, 0.001f);
        body.velocity = new Vector2(5, -1);
        Frame();
        Assert.Equal(0.9675f, bird.transform.eulerAngles.z, 0.001f);
    }

    [Fact]
    public void EachGapScoresAPointUntilDeath()
    {
        Gap();
        Gap();
        Hit("Dead");
        Gap();
        Assert.Equal("2", controller.texto.text);
        Assert.Equal("coin,coin,punch,dead", Played());
    }

    [Fact]
    public void DeathStopsTheBirdRaisesTheTopAndPostsTheScore()
    {
        body.constraints = RigidbodyConstraints2D.FreezeRotation;
        Gap();
        Hit("Cano");
        Assert.Equal(new Vector2(5, 0), body.velocity);
        Hit("Dead");
        Assert.True(controller.anim.GetBool("Dead") && animUI.GetBool("Fim"));
        Assert.Equal((0f, 0f, 0f), (body.gravityScale, body.velocity.x, body.velocity.y));
        Assert.Equal(RigidbodyConstraints2D.None, body.constraints);
        Assert.Equal(("1", "1", 1), (controller.textoScore.text, controller.textoTop.text, PlayerPrefs.GetInt("Top")));
        Assert.Equal(1, PlayGamesPlatform.best[TunnelBirdService.leaderboard_ranking]);
    }

    [Fact]
    public void TopStaysWhenNotBeaten()
    {
        PlayerPrefs.SetInt("Top", 5);
        Gap();
        Hit("Dead");
        Assert.Equal(("1", "5", 5), (controller.textoScore.text, controller.textoTop.text, PlayerPrefs.GetInt("Top")));
    }
}
