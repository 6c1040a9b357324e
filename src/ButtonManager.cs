/*
 * Button callbacks that load a scene by name, replacing the current one; the names must match
 * scenes included in the build.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonManager : MonoBehaviour {

    public void retry()
    {
        SceneManager.LoadScene("GamePlay");
    }

    public void menu()
    {
        SceneManager.LoadScene("MainMenu");
       
    }

    public void retry2()
    {
        SceneManager.LoadScene("GamePlaySingle");
    }

}
