/*
 * Switches scenes by build index, one public method per fixed index from 0 to 4; each load
 * replaces the currently open scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScene : MonoBehaviour
{
    public void LoadGame()
    {
        SceneManager.LoadScene(1);
        Debug.Log(111);
    }
    public void LoadMenu()
    {
        SceneManager.LoadScene(0);
    }
     public void LoadCollection()
    {
        SceneManager.LoadScene(2);
    }
     public void LoadKvka()
    {
        SceneManager.LoadScene(3);
    }
     public void loadMelting()
    {
        SceneManager.LoadScene(4);
    }
}
