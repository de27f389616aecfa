// The start: plays Unity's part. It builds the scenes as their scene files would, calls the
// scripts' Start, Update and collision messages as the engine does, and prints what happened.
using System;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// 1. The menu scene.
PlayerPrefs.SetInt("Top", 3);
GameObject menuCamera = new GameObject("Main Camera") { tag = "MainCamera" };
menuCamera.AddComponent<Camera>();
menuCamera.AddComponent<GameController>();
new GameObject("Login").AddComponent<LoginStart>().gameObject.SendMessage("Start");
menuCamera.SendMessage("Start");
long Best() => PlayGamesPlatform.best[TunnelBirdService.leaderboard_ranking];
Console.WriteLine($"Menu: aspect {Camera.main.aspect:0.###}, signed in {Social.localUser.authenticated}, best on the leaderboard {Best()}");

// 2. The play button.
menuCamera.GetComponent<GameController>().PlayScene("Game");
Console.WriteLine($"Play button: scene {SceneManager.loadedScene} loaded, menu gone: {GameObject.Find("Main Camera") == null}");

// 3. The game scene.
GameObject bird = new GameObject("Bird") { tag = "Bird" };
BirdController controller = bird.AddComponent<BirdController>();
Rigidbody2D body = controller.Rgb = bird.AddComponent<Rigidbody2D>();
controller.ForcaPulo = 300;
controller.anim = bird.AddComponent<Animator>();
controller.AudioPlay = bird.AddComponent<AudioSource>();
Text NewText(string name) => new GameObject(name).AddComponent<Text>();
(controller.texto, controller.textoScore, controller.textoTop) = (NewText("Texto"), NewText("TextoScore"), NewText("TextoTop"));
controller.animUI = new GameObject("Canvas").AddComponent<Animator>();
AudioClip Clip(string name) => new AudioClip { name = name };
(controller.coinAudio, controller.hitAudio, controller.puncAudio, controller.deadAudio) = (Clip("coin"), Clip("hit"), Clip("punch"), Clip("dead"));
controller.ads = bird.AddComponent<AdsController>();
GameObject mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
mainCamera.AddComponent<Camera>();
mainCamera.AddComponent<CameraSeguir>();
mainCamera.transform.position = new Vector3(4, 0, -10);
BackGround scroll = new GameObject("BackGround").AddComponent<BackGround>();
(scroll.currentMaterial, scroll.Speed) = (new Material(), 0.1f);
GameObject ground1 = new GameObject("Ground1"), ground2 = new GameObject("Ground2");
ground2.transform.position = new Vector3(20.48f, -4, 0);
ground1.AddComponent<GroundMove>().proxGround = ground2.transform;
ground2.AddComponent<GroundMove>().proxGround = ground1.transform;
controller.spawn = new GameObject("Spawn");
controller.spawn.SetActive(false);
SpawnCenarios spawner = controller.spawn.AddComponent<SpawnCenarios>();
spawner.TempoSpawn = 0.5f;
GameObject[] obstacles = Enumerable.Range(1, 6).Select(i => new GameObject("Obstaculo" + i) { tag = "Apagar" }).ToArray();
Array.ForEach(obstacles, o => o.SetActive(false));
(spawner.Cenario1, spawner.Cenario2, spawner.Cenario3) = (obstacles[0..2], obstacles[2..4], obstacles[4..6]);
GameObject posCena = new GameObject("PosCena");
posCena.AddComponent<PosCena>();
GameObject[] scripted = { bird, mainCamera, scroll.gameObject };
Array.ForEach(scripted, o => o.SendMessage("Start"));
Console.WriteLine($"Game scene: bird velocity x {body.velocity.x}, gravity {body.gravityScale}, aspect {Camera.main.aspect:0.###}");

// 4. The round, a touch on the first of each run of frames; the physics moves the bird.
Time.deltaTime = 0.02f;
void Frames(int count, bool touch)
{
    for (int i = 0; i < count; i++)
    {
        Input.touches = touch && i == 0 ? new[] { new Touch { phase = TouchPhase.Began } } : new Touch[0];
        Time.time += Time.deltaTime;
        Array.ForEach(scripted, o => o.SendMessage("Update"));
        body.velocity.y -= 9.81f * body.gravityScale * Time.deltaTime;
        bird.transform.position.x += body.velocity.x * Time.deltaTime;
        bird.transform.position.y += body.velocity.y * Time.deltaTime;
        MonoBehaviour.ResumeCoroutines();
    }
}
Frames(20, true);
controller.spawn.SendMessage("Start");
Frames(20, true);
Collider2D gap = new GameObject("Ponto") { tag = "Ponto" }.AddComponent<Collider2D>();
bird.SendMessage("OnTriggerEnter2D", gap);
Frames(20, true);
bird.SendMessage("OnTriggerEnter2D", gap);
ground2.SendMessage("OnTriggerEnter2D", bird.AddComponent<Collider2D>());
posCena.SendMessage("OnTriggerExit2D", obstacles.First(o => o.activeSelf).AddComponent<Collider2D>());
bird.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject("Cano") { tag = "Dead" } });
Frames(10, false);
Console.WriteLine($"Round: score {controller.texto.text}, end texts {controller.textoScore.text}/{controller.textoTop.text}, Top {PlayerPrefs.GetInt("Top")}, sounds {string.Join(" ", controller.AudioPlay.played.Select(c => c.name))}, tilt {bird.transform.eulerAngles.z:0.##}");
Console.WriteLine($"Bird x {bird.transform.position.x:0.##}, camera x {mainCamera.transform.position.x:0.##}, background offset {scroll.currentMaterial.GetTextureOffset("_MainTex").x:0.###}, Ground1 at x {ground1.transform.position.x:0.##}");
Console.WriteLine($"Obstacles active: {string.Join(", ", obstacles.Where(o => o.activeSelf).Select(o => $"{o.name} at x {o.transform.position.x:0.###}"))}; best on the leaderboard {Best()}, ads shown {Advertisement.shown}");

// 5. The ranking button.
controller.ShowRanking();
Console.WriteLine($"Ranking button: leaderboard shown {PlayGamesPlatform.leaderboardShown}");
