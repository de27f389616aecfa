/*
 * Spawns scenery by re-activating pooled objects. It spawns once on start, then again every
 * TempoSpawn seconds. Each spawn picks one of three groups at random and places that group's first
 * inactive object ahead of the camera. If the chosen group is full, it picks again. When all six
 * objects are active, nothing spawns. Only indexes 0 and 1 of each array are used, so each needs
 * at least two entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnCenarios : MonoBehaviour {

    public GameObject[] Cenario1;
    public GameObject[] Cenario2;
    public GameObject[] Cenario3;
    public float TempoSpawn;

    private Transform camer;
    private Vector3 vecAux;

    void Start()
    {
        camer = Camera.main.transform;
        SpawnObjeto();
        // The coroutine starts itself again after each wait, so spawning repeats for as long as
        // this object keeps running coroutines.
        StartCoroutine(TempSpawn());
    }

    IEnumerator TempSpawn ()
    {
        yield return new WaitForSeconds(TempoSpawn);
        SpawnObjeto();
        StartCoroutine(TempSpawn());
    }
    
   void SpawnObjeto()
    {
        // This early return stops the retry recursion below when no slot is free.
        if (Cenario1[0].activeSelf && Cenario1[1].activeSelf && Cenario2[0].activeSelf && Cenario2[1].activeSelf && Cenario3[0].activeSelf && Cenario3[1].activeSelf) return;
        // The integer Range gives 1, 2 or 3, one per group.
        switch (Random.Range(1,4))
        {
            case 1:
                for (int i = 0; i < 2; i++)
                {
                    if (Cenario1[i].activeSelf == false)
                    {
                      // Objects appear 15.121 units ahead of the camera's x and keep their own y
                      // and z.
                      vecAux.Set(15.121f + camer.position.x, Cenario1[i].transform.position.y, Cenario1[i].transform.position.z);
                        Cenario1[i].transform.position = vecAux;
                        Cenario1[i].SetActive(true);
                      return;
                    }
                }
                // Both objects in this group are active, so a new random group is drawn; the check
                // above ensures at least one slot is free somewhere.
                SpawnObjeto();
                break;
            case 2:
                for (int i = 0; i < 2; i++)
                {
                    if (Cenario2[i].activeSelf == false)
                    {
                        vecAux.Set(15.121f + camer.position.x, Cenario2[i].transform.position.y, Cenario2[i].transform.position.z);
                        Cenario2[i].transform.position = vecAux;
                        Cenario2[i].SetActive(true);
                        return;
                    }
                }
                SpawnObjeto();
                break;
            case 3:
                for (int i = 0; i < 2; i++)
                {
                    if (Cenario3[i].activeSelf == false)
                    {
                        vecAux.Set(15.121f + camer.position.x, Cenario3[i].transform.position.y, Cenario3[i].transform.position.z);
                        Cenario3[i].transform.position = vecAux;
                        Cenario3[i].SetActive(true);
                        return;
                    }
                }
                SpawnObjeto();
                break;
        }
        
    }
    

}
