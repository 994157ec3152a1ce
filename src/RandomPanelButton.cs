using UnityEngine;

public class RandomPanelButton : MonoBehaviour
{
    public GameObject[] panels;

    public void TryShowRandomPanel()
    {
        // An open ScoreCounter holds the score, so the point is spent through it; else from the saved key.
        ScoreCounter scoreCounter = FindObjectOfType<ScoreCounter>();
        int currentScore = scoreCounter != null ? scoreCounter.GetCurrentScore() : PlayerPrefs.GetInt("PlayerScore", 0);
        
        // Costs exactly one point; with zero points nothing is spent or shown.
        if (currentScore >= 1) // Проверяем наличие 1 очка
        {
            // Списываем 1 очко
            if (scoreCounter != null)
            {
                scoreCounter.SubtractScore(1);
            }
            else
            {
                PlayerPrefs.SetInt("PlayerScore", currentScore - 1);
                PlayerPrefs.Save();
            }
            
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
