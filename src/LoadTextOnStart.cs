using UnityEngine;
using TMPro;
public class LoadTextOnStart : MonoBehaviour
{
    public TMP_Text displayText; // Текст, куда вставляем сохранённое

    void Start()
    {
        // Reads the static field, so text set in an earlier scene survives the scene load.
        displayText.text = TextKeeper.savedText; // Загружаем из хранилища
        Debug.Log("Загружен текст: " + displayText.text);
    }
}
