/*
 * Keeps a static string shared across scenes; SaveText overwrites it with a given text's contents.
 */
using UnityEngine;
using TMPro;

public class TextKeeper : MonoBehaviour
{
    public static string savedText = "Текст по умолчанию"; // Статичная переменная для хранения

    public void SaveText(TMP_Text textToSave)
    {
        savedText = textToSave.text;
        Debug.Log("Сохранён текст: " + savedText);
    }
}
