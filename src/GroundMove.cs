/*
 * Moves the next ground tile ahead when the bird reaches this one, so two or more tiles can
 * leapfrog endlessly.
 */
using UnityEngine;

public class GroundMove : MonoBehaviour {

    public Transform proxGround;
    private Vector3 vecAux;


    void OnTriggerEnter2D(Collider2D objeto)
    {
        if(objeto.gameObject.tag == "Bird")
        {
            // The next tile lands 20.48 to the right of this tile's x and keeps its own y and z.
            vecAux.Set(20.48f + transform.position.x, proxGround.position.y,proxGround.position.z);
            proxGround.position = vecAux;
        }
    }

	
}
