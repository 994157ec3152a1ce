using UnityEngine;
using TMPro;

public class PanelMoney : MonoBehaviour
{
    public TMP_Text moneyText;          // Текст для отображения (TextMeshPro)
    public int moneyAmount = 10;        // Количество денег
    /// <summary>
    /// Kept only in memory and starts at 0 each load, unlike the saved score.
    /// </summary>
    private int totalMoney = 0;         // Сумма денег

    void Start()
    {
        // Проверяем, назначен ли текст
        if (moneyText == null)
        {
            // Start stops early, but AddMoneyFromPanel still counts and logs without a text.
            Debug.LogError("MoneyText не назначен! Перетащите текстовый объект.");
            return;
        }

        // При старте игры обнуляем текст
        moneyText.text = "Money: 0";
    }

    public void AddMoneyFromPanel()
    {
        // Each call adds moneyAmount, e.g. 10 per call gives 30 after three calls.
        totalMoney += moneyAmount;

        if (moneyText != null)
        {
            moneyText.text = "Money: " + totalMoney;
        }

        Debug.Log("Деньги: " + totalMoney);
    }
}
