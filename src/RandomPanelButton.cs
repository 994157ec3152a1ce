using UnityEngine;

public class RandomPanelButton : MonoBehaviour
{
    public GameObject[] panels;

    public void TryShowRandomPanel()
    {
        // Reads the same key ScoreCounter writes, bypassing its cached value, so an open counter
        // shows the old score.
        int currentScore = PlayerPrefs.GetInt("PlayerScore", 0);
        
        // Costs exactly one point; with zero points nothing is spent or shown.
        if (currentScore >= 1) // Проверяем наличие 1 очка
        {
            // Списываем 1 очко
            PlayerPrefs.SetInt("PlayerScore", currentScore - 1);
            PlayerPrefs.Save();
            
            // Открываем случайную панель
            OpenRandomPanel();
            
            Debug.Log("Списано 1 очко. Осталось: " + (currentScore - 1));
        }
        else
        {
            Debug.Log("Недостаточно очков! Нужно хотя бы 1");
        }
    }

    void OpenRandomPanel()
    {
        // Выключаем все панели
        foreach (GameObject panel in panels)
        {
            // Hides every panel first so only the chosen one stays visible.
            panel.SetActive(false);
        }

        // Выбираем случайный индекс
        int randomIndex = Random.Range(0, panels.Length);

        // Включаем случайную панель
        panels[randomIndex].SetActive(true);
    }
}
