using UnityEngine;
using UnityEngine.UI;

public class ScoreCounter : MonoBehaviour
{
    public Text scoreText;
    private int currentScore;
    
    /// <summary>
    /// Loaded once; later PlayerPrefs writes by other scripts are not picked up.
    /// </summary>
    void Start()
    {
        // Загружаем очки
        currentScore = PlayerPrefs.GetInt("PlayerScore", 0);
        UpdateScoreText();
    }

    // Публичный метод для добавления очков
    public void AddScore(int points)
    {
        // Every change is saved at once, so points survive quitting and scene loads.
        currentScore += points;
        SaveScore();
        UpdateScoreText();
    }

    // Публичный метод для списания очков
    public void SubtractScore(int points)
    {
        currentScore -= points;
        
        // Защита от отрицательных очков
        if (currentScore < 0)
        {
            currentScore = 0;
        }
        
        SaveScore();
        UpdateScoreText();
    }

    // Метод для получения текущего количества очков
    public int GetCurrentScore()
    {
        return currentScore;
    }

    // Сохранение очков в PlayerPrefs
    private void SaveScore()
    {
        PlayerPrefs.SetInt("PlayerScore", currentScore);
        PlayerPrefs.Save();
    }

    // Обновление текста UI
    private void UpdateScoreText()
    {
        // The counter works without a label; only the display is skipped.
        if (scoreText != null)
        {
            scoreText.text = currentScore.ToString();
        }
    }

    // Добавление одного очка
    internal void AddPoint()
    {
        AddScore(1);
    }
}
