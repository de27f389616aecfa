/*
 * Drives the player bird. It glides level until the first touch, which starts the spawner and UI
 * and turns on gravity. Each later touch resets the speed and pushes upward. A hit on a "Dead"
 * object ends the run and saves, posts and shows the score. Triggers tagged "Ponto" add points.
 * The bird's tilt follows its vertical speed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class BirdController : MonoBehaviour {

    public Rigidbody2D Rgb;
    public float ForcaPulo;

    private float AngleZ;
    private Vector3 auxVec;
    private Transform transAtual;
    public Text texto;
    public Text textoScore;
    public Text textoTop;
    public Animator anim;
    private int Ponto;
    private int nbTouch;

    public Animator animUI;
    private bool chaveInicio;
    public GameObject spawn;

    //audios
    public AudioSource AudioPlay;
    public AudioClip coinAudio;
    public AudioClip hitAudio;
    public AudioClip puncAudio;
    public AudioClip deadAudio;

    public AdsController ads;

    void Start () {

        Camera.main.aspect = 16f / 9;
        chaveInicio = false;
        transAtual = transform;
        // Gravity off and a flat speed of 5 to the right make the bird glide level until the first
        // touch sets gravity to 2.
        Rgb.gravityScale = 0;
        Rgb.velocity = new Vector2(5, 0);
        Ponto = 0;

	}
	
	
	void Update () {

        // Tilt target follows vertical speed: 45 when rising faster than 1, 0 between -1 and 1,
        // -45 when falling; Lerp eases toward it each frame.
        if (Rgb.velocity.y > 1)
        {
            AngleZ = Mathf.Lerp(AngleZ, 45, 1.5f * Time.deltaTime);
        }
        else if (Rgb.velocity.y > -1)
        {
            AngleZ = Mathf.Lerp(AngleZ, 0, 1 * Time.deltaTime);
        }
        else
        {
            AngleZ = Mathf.Lerp(AngleZ, -45, 1 * Time.deltaTime);
        }

        auxVec.Set(transAtual.eulerAngles.x, transAtual.eulerAngles.y, AngleZ);
        transform.eulerAngles = auxVec;

        nbTouch = Input.touchCount;
        // Only a single finger in its Began phase counts, so frames with two or more touches do
        // nothing.
        if (nbTouch == 1)
        {
           Touch toqueAtual = Input.GetTouch(0);
           if(toqueAtual.phase == TouchPhase.Began)
            {

                // chaveInicio makes this start-up block run on the first touch only.
                if(chaveInicio == false)
                {
                    spawn.SetActive(true);
                    animUI.SetTrigger("Inicio");
                    Rgb.gravityScale = 2;
                    chaveInicio = true;
                }
                if (anim.GetBool("Dead") == false)
                {
                    AudioPlay.PlayOneShot(hitAudio);
                    // Vertical speed is cleared before the upward force, so every flap lifts the
                    // same amount however fast the bird was falling.
                    auxVec.Set(5, 0, 0);
                    Rgb.velocity = auxVec;
                    auxVec.Set(0, ForcaPulo, 0);
                    Rgb.AddForce(auxVec);
                }
                
            }
        }

	}

    void OnCollisionEnter2D(Collision2D objeto)
    {
        switch (objeto.gameObject.tag)
        {
            case "Dead":
                // The integer Range excludes 4 and returns 1 to 3, so an ad plays on about one
                // death in three.
                if (Random.Range(1, 4) == 2)
                {
                    ads.ShowAds("video");
                }
                AudioPlay.PlayOneShot(puncAudio);
                AudioPlay.PlayOneShot(deadAudio);
                // Touches, points, background scrolling and camera following all check this Dead
                // flag before acting.
                anim.SetBool("Dead",true);
                Rgb.gravityScale = 0;
                Rgb.constraints = RigidbodyConstraints2D.None;
                Rgb.velocity = new Vector3(0, 0, 0);
                animUI.SetTrigger("Fim");
                // GetInt returns 0 when Top was never saved, so the first positive score becomes
                // the record.
                if (PlayerPrefs.GetInt("Top") <Ponto)
                {
                    PlayerPrefs.SetInt("Top", Ponto);
                }
                PlayService.PostScore(Ponto, TunnelBirdService.leaderboard_ranking);
                textoScore.text = Ponto.ToString();
                textoTop.text = PlayerPrefs.GetInt("Top").ToString();
                break;
            default:
                break;
        }
    }

    void OnTriggerEnter2D(Collider2D objeto)
    {
        switch (objeto.gameObject.tag)
        {
            case "Ponto":
                // Score stops counting after death even if the bird still passes through a
                // trigger.
                if (anim.GetBool("Dead") == false)
                {
                    Ponto += 1;
                    AudioPlay.PlayOneShot(coinAudio);
                    texto.text = Ponto.ToString();
                }
                break;
        }
    }

    public void ShowRanking()
    {
        PlayService.ShowRanking ();
    }
}
