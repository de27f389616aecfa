/*
 * Keeps the camera at its starting horizontal distance from the Bird object, leaving y and z
 * untouched, until the bird's Animator reports Dead.
 */
using UnityEngine;

public class CameraSeguir : MonoBehaviour
{
    private Transform transPlayer;
    private Transform transAtual;
    private float diferenca;
    private Vector3 vecAux;
    private Animator animPlayer;

    void Start()
    {
        transPlayer = GameObject.Find("Bird").transform;
        // Offset is measured once here; a camera at x 3 with the bird at 0 stays 3 ahead.
        diferenca = transform.position.x - transPlayer.position.x;
        transAtual = transform;
        animPlayer = GameObject.Find("Bird").GetComponent<Animator>();
    }
    void Update()
    {
        if (animPlayer.GetBool("Dead") == false)
        {
            vecAux.Set(diferenca + transPlayer.position.x,transAtual.position.y, transAtual.position.z);
            transAtual.position = vecAux;
        }
        
    }
}
