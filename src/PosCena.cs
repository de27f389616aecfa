/*
 * Deactivates objects tagged "Apagar" as they leave this trigger.
 */
using UnityEngine;

public class PosCena : MonoBehaviour {

    void OnTriggerExit2D(Collider2D objeto)
    {
        if(objeto.gameObject.tag == "Apagar")
        {
            objeto.gameObject.SetActive(false);
        }
    }

}
