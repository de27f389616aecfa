/*
 * Drives BirdController by engine messages alone. Each test builds a fresh bird in a cleared Game
 * scene, then sends Update with chosen touches, Ponto trigger entries and collisions with tagged
 * objects. No clock, physics or coroutines run, so each velocity checked is set by the controller
 * or by the test itself.
 */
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
    private readonly GameObject bird;
    private readonly BirdController controller;
    private readonly Rigidbody2D body;

    /// <summary>
    /// xUnit builds a new instance for each test, but PlayerPrefs, the leaderboard and the scene
    /// list are static, so each one is reset here before the bird's Start is sent.
    /// </summary>
    public RoundTests()
    {
        SceneManager.LoadScene("Game");
        bird = new GameObject("Bird");
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        (PlayGamesPlatform.signInAccepted, Time.deltaTime) = (true, 0.1f);
        PlayGamesPlatform.best.Clear();
        PlayerPrefs.SetInt("Top", 0);
        PlayService.Login();
        controller = bird.AddComponent<BirdController>();
        body = controller.Rgb = bird.AddComponent<Rigidbody2D>();
        (controller.ForcaPulo, controller.animUI, controller.spawn) = (300, new Animator(), new GameObject("Spawn"));
        controller.spawn.SetActive(false);
        (controller.anim, controller.AudioPlay) = (bird.AddComponent<Animator>(), bird.AddComponent<AudioSource>());
        (controller.texto, controller.textoScore, controller.textoTop) = (new Text(), new Text(), new Text());
        AudioClip Clip(string name) => new AudioClip { name = name };
        (controller.coinAudio, controller.hitAudio, controller.puncAudio, controller.deadAudio) = (Clip("coin"), Clip("hit"), Clip("punch"), Clip("dead"));
        controller.ads = bird.AddComponent<AdsController>();
        bird.SendMessage("Start");
    }

    /// <summary>
    /// Sets this frame's touches from the given phases and sends Update to the bird only; when no
    /// phases are given, the screen is untouched.
    /// </summary>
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
        // Before the first touch the bird hangs with no gravity; the touch gives a gravityScale of
        // 2 and a y speed of 6.
        Assert.Equal((0f, 5f), (body.gravityScale, body.velocity.x));
        Frame(TouchPhase.Began);
        Assert.True(controller.spawn.activeSelf && controller.animUI.GetBool("Inicio"));
        Assert.Equal((2f, 6f), (body.gravityScale, body.velocity.y));
        body.velocity = new Vector2(1, -4);
        Frame(TouchPhase.Began);
        // The flap replaces the set velocity (1, −4) outright rather than adding to it.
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
        // The bird is not reset between steps, so each angle starts from the one before: 6.075 is
        // the earlier 6.75 times 0.9.
        foreach ((float y, float angle) in new[] { (2f, 6.75f), (0f, 6.075f), (-1f, 0.9675f) })
        {
            body.velocity = new Vector2(5, y);
            Frame();
            Assert.Equal(angle, bird.transform.eulerAngles.z, 0.001f);
        }
    }

    [Fact]
    public void EachGapScoresAPointUntilDeath()
    {
        Gap();
        Gap();
        Hit("Dead");
        // A gap after the Dead hit adds neither a point nor a coin sound.
        Gap();
        Assert.Equal("2", controller.texto.text);
        Assert.Equal("coin,coin,punch,dead", Played());
    }

    /// <summary>
    /// With a Top of 0, the score of 1 becomes the new Top; a Top of 5 stays.
    /// </summary>
    [Theory]
    [InlineData(0, "1")]
    [InlineData(5, "5")]
    public void DeathStopsTheBirdRaisesABeatenTopAndPostsTheScore(int top, string topShown)
    {
        PlayerPrefs.SetInt("Top", top);
        // This is set beforehand so that the None checked after death shows the constraint being
        // cleared.
        body.constraints = RigidbodyConstraints2D.FreezeRotation;
        Gap();
        // A Cano hit alone stops the vertical speed but keeps x at 5.
        Hit("Cano");
        Assert.Equal(new Vector2(5, 0), body.velocity);
        Hit("Dead");
        Assert.True(controller.anim.GetBool("Dead") && controller.animUI.GetBool("Fim"));
        Assert.Equal((0f, 0f, 0f, RigidbodyConstraints2D.None), (body.gravityScale, body.velocity.x, body.velocity.y, body.constraints));
        Assert.Equal(("1", topShown, topShown), (controller.textoScore.text, controller.textoTop.text, PlayerPrefs.GetInt("Top").ToString()));
        Assert.Equal(1, PlayGamesPlatform.best[TunnelBirdService.leaderboard_ranking]);
    }
}
