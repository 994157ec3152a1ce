/*
 * Fills an Image's fillAmount from 0 to 1 over totalTime seconds, starting on its own at load;
 * StartProgress resets the timer so the fill restarts.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProgressBarSimple : MonoBehaviour
{
    public Image fillImage;              // Изображение прогресса
    public float totalTime = 30f;        // Общее время (30 секунд)
    private float timer = 0f;

    void Update()
    {
        // Once timer reaches totalTime, the fill stops updating.
        if (timer < totalTime)
        {
            timer += Time.deltaTime;
            float progress = timer / totalTime;

            if (progress > 1f)
            {
                progress = 1f;
            }

            // Анимируем Fill Amount
            fillImage.fillAmount = progress;
        }
    }

    public void StartProgress()
    {
        timer = 0f; // Сбрасываем таймер
    }
}
