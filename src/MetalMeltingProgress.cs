/*
 * Fills a progress bar by moving an Image's right anchor while melting runs. StartMelting restarts
 * from zero, StopMelting pauses without a reset, and IsMeltingComplete compares elapsed time with
 * meltTime.
 */
using UnityEngine;
using UnityEngine.UI;

public class MetalMeltingProgress : MonoBehaviour
{
    public Image progressBarFill;
    public float meltTime = 30f; // Время плавки
    private float currentTime = 0f;
    private bool isMelting = false;

    void Update()
    {
        if (isMelting)
        {
            currentTime += Time.deltaTime;
            float progress = currentTime / meltTime;

            // Past the full time, e.g. 30.2 of 30 seconds, the bar caps at 1 and melting stops.
            if (progress > 1f)
            {
                progress = 1f;
                isMelting = false; // Остановка после завершения
            }

            progressBarFill.rectTransform.anchorMax = new Vector2(progress, 1f);
        }
    }

    public void StartMelting()
    {
        isMelting = true;
        currentTime = 0f; // Сброс таймера на 0
    }
    

    public void StopMelting()
    {
        isMelting = false;
    }

    public bool IsMeltingComplete()
    {
        return currentTime >= meltTime;
    }
}
