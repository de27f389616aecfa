/*
 * Forces a 16:9 camera aspect on start and loads scenes by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour {

	void Start () {
        Camera.main.aspect = 16f / 9;

    }

    public void PlayScene (string scene)
    {
        SceneManager.LoadScene(scene);
    }
}
