// The start: plays Unity's part for the scenes and one round, and prints what the game did.
using System;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Builds a GameObject with that name and tag and returns the component T added to it; the object
// joins GameObject.scene, so a later scene load drops it.
T New<T>(string name, string tag = null) where T : Component, new() => new GameObject(name) { tag = tag }.AddComponent<T>();
// The dictionary indexer throws KeyNotFoundException while no score is stored for the ranking
// board.
long Best() => PlayGamesPlatform.best[TunnelBirdService.leaderboard_ranking];

// 1. The menu scene.
PlayerPrefs.SetInt("Top", 3);
// The MainCamera tag is what Camera.main looks for.
GameController menu = New<Camera>("Main Camera", "MainCamera").gameObject.AddComponent<GameController>();
// Lifecycle methods run only when they are sent by name through SendMessage.
menu.gameObject.SendMessage("Start");
New<LoginStart>("Login").gameObject.SendMessage("Start");
Console.WriteLine($"Menu: aspect {Camera.main.aspect:0.###}, best on the leaderboard {Best()}");

// 2. The play button.
menu.PlayScene("Game");
// GameObject.Find searches only the objects made since the last SceneManager.LoadScene.
Console.WriteLine($"Play: scene {SceneManager.loadedScene}, menu gone: {GameObject.Find("Main Camera") == null}");

// 3. The game scene.
BirdController controller = New<BirdController>("Bird", "Bird");
GameObject bird = controller.gameObject;
// One Rigidbody2D serves both the controller and the frame loop's gravity and motion.
Rigidbody2D body = controller.Rgb = bird.AddComponent<Rigidbody2D>();
(controller.ForcaPulo, controller.anim, controller.AudioPlay) = (300, bird.AddComponent<Animator>(), bird.AddComponent<AudioSource>());
(controller.texto, controller.textoScore, controller.textoTop) = (New<Text>("Texto"), New<Text>("TextoScore"), New<Text>("TextoTop"));
AudioClip Clip(string name) => new AudioClip { name = name };
(controller.coinAudio, controller.hitAudio, controller.puncAudio, controller.deadAudio) = (Clip("coin"), Clip("hit"), Clip("punch"), Clip("dead"));
(controller.animUI, controller.ads) = (New<Animator>("Canvas"), bird.AddComponent<AdsController>());
// The first camera left GameObject.scene in the load, so Camera.main now finds this one.
Camera camera = New<Camera>("Main Camera", "MainCamera");
camera.gameObject.AddComponent<CameraSeguir>();
camera.transform.position.x = 4;
BackGround scroll = New<BackGround>("BackGround");
(scroll.currentMaterial, scroll.Speed) = (new Material(), 0.1f);
GroundMove ground1 = New<GroundMove>("Ground1"), ground2 = New<GroundMove>("Ground2");
(ground1.proxGround, ground2.proxGround, ground2.transform.position.x) = (ground2.transform, ground1.transform, 20.48f);
// Six inactive Apagar obstacles; the ranges below split them into the pairs 0–1, 2–3 and 4–5,
// because the end index is excluded.
GameObject[] obstacles = Enumerable.Range(1, 6).Select(i => New<Collider2D>("Obstaculo" + i, "Apagar").gameObject).ToArray();
Array.ForEach(obstacles, o => o.SetActive(false));
// This object is also controller.spawn and is kept inactive; its Start is sent only after the
// first 20 frames.
SpawnCenarios spawner = New<SpawnCenarios>("Spawn");
(spawner.Cenario1, spawner.Cenario2, spawner.Cenario3, spawner.TempoSpawn) = (obstacles[0..2], obstacles[2..4], obstacles[4..6], 0.5f);
(controller.spawn = spawner.gameObject).SetActive(false);
PosCena posCena = New<PosCena>("PosCena");
// Only these three objects get Start and Update; the spawner, grounds and PosCena get just the
// messages sent to them by hand.
GameObject[] scripted = { bird, camera.gameObject, scroll.gameObject };
Array.ForEach(scripted, o => o.SendMessage("Start"));
Console.WriteLine($"Game: bird velocity x {body.velocity.x}");

// 4. The round: runs of frames, the first one touched; the physics moves the bird.
Time.deltaTime = 0.02f;
// Each frame advances the clock, sends Update, applies gravity to velocity.y and then moves x by
// velocity.x; the y position is never integrated. At deltaTime 0.02 the y speed falls by 9.81 ×
// gravityScale × 0.02 per frame, which is 0.3924 at a gravityScale of 2.
void Frames(int count)
{
    for (int i = 0; i < count; i++)
    {
        Input.touches = i == 0 ? new[] { new Touch { phase = TouchPhase.Began } } : new Touch[0];
        Time.time += Time.deltaTime;
        Array.ForEach(scripted, o => o.SendMessage("Update"));
        body.velocity.y -= 9.81f * body.gravityScale * Time.deltaTime;
        bird.transform.position.x += body.velocity.x * Time.deltaTime;
        // Coroutines resume after all the Updates, against this frame's already advanced clock.
        MonoBehaviour.ResumeCoroutines();
    }
}
// Twenty frames add about 0.4 s to Time.time before the spawner starts.
Frames(20);
spawner.gameObject.SendMessage("Start");
Frames(20);
// This one Ponto collider is sent twice, 20 frames apart.
Collider2D gap = New<Collider2D>("Ponto", "Ponto");
bird.SendMessage("OnTriggerEnter2D", gap);
Frames(20);
bird.SendMessage("OnTriggerEnter2D", gap);
// AddComponent gives the bird a fresh Collider2D, which is passed as ground2's trigger argument.
ground2.gameObject.SendMessage("OnTriggerEnter2D", bird.AddComponent<Collider2D>());
// First throws InvalidOperationException if no obstacle is active at this point.
posCena.gameObject.SendMessage("OnTriggerExit2D", obstacles.First(o => o.activeSelf).GetComponent<Collider2D>());
bird.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject("Cano") { tag = "Dead" } });
Frames(10);
Console.WriteLine($"Round: score {controller.texto.text}, end {controller.textoScore.text}/{controller.textoTop.text}, Top {PlayerPrefs.GetInt("Top")}, sounds {string.Join(" ", controller.AudioPlay.played.Select(c => c.name))}");
Console.WriteLine($"Tilt {bird.transform.eulerAngles.z:0.##}, bird x {bird.transform.position.x:0.##}, camera x {camera.transform.position.x:0.##}, background {scroll.currentMaterial.GetTextureOffset("_MainTex").x:0.###}");
Console.WriteLine($"Ground1 x {ground1.transform.position.x}, obstacles x {string.Join(" ", obstacles.Where(o => o.activeSelf).Select(o => o.transform.position.x.ToString("0.###")))}, best {Best()}, ads {Advertisement.shown}");

// 5. The ranking button.
controller.ShowRanking();
Console.WriteLine($"Ranking: shown {PlayGamesPlatform.leaderboardShown}");
