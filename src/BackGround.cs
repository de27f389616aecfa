/*
 * Scrolls the material's texture sideways every frame to fake a moving background, and stops once
 * the Bird object's Animator reports Dead.
 */
using UnityEngine;

public class BackGround : MonoBehaviour 
{
    private Animator animPlayer;//Script pegar animator player

    public Material currentMaterial;//pegar material
    public float Speed;
    private Vector2 vecAux;

    void Start()
    {
        animPlayer = GameObject.Find("Bird").GetComponent<Animator>();
    }

    void Update()
    {
        if (animPlayer.GetBool("Dead") == false)
        {
            // Offset grows by Speed per second; with Speed 0.5, after two seconds x is 1.
            vecAux.Set(vecAux.x + Time.deltaTime * Speed, 0);
            currentMaterial.SetTextureOffset("_MainTex", vecAux);
        }
    }
}
