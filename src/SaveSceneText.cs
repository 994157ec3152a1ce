/*
 * Copies a text field's contents into TextKeeper's shared static string, then loads scene index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
public class SaveSceneText : MonoBehaviour
{
    public TMP_Text textToCopy;

    public void SaveAndLoadNextScene()
    {
        TextKeeper.savedText = textToCopy.text; // Сохраняем в общее хранилище
        SceneManager.LoadScene(1);
    }
}
