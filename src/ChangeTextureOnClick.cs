using UnityEngine;
using UnityEngine.UI;

public class ChangeTextureOnClick : MonoBehaviour
{
    public Texture2D[] textures; // Массив текстур
    private int currentIndex = 0; // Текущий индекс
    private SpriteRenderer objectRenderer;
    private Sprite createdSprite; // Спрайт прошлого клика

    void Start()
    {
        objectRenderer = GetComponent<SpriteRenderer>();
    }

    void OnMouseDown()
    {
        // An empty array ignores the click; a null array would throw here.
        if (textures.Length > 0)
        {
            // Index advances before display, so the first click shows the second texture, never
            // the first.
            currentIndex++;
            if (currentIndex >= textures.Length)
            {
                currentIndex = 0;
                // One point per full cycle: with 3 textures, every third click wraps to 0 and
                // scores.
                AddScorePoint(); // Добавляем очко при полном цикле
            }
            // A fresh sprite is built on every click, sized to the whole texture with a centred
            // pivot; the previous click's sprite is destroyed.
            Sprite newSprite = Sprite.Create(textures[currentIndex],
                new Rect(0, 0, textures[currentIndex].width, textures[currentIndex].height),
                new Vector2(0.5f, 0.5f));
            objectRenderer.sprite = newSprite;
            Destroy(createdSprite);
            createdSprite = newSprite;
        }
    }

    private void AddScorePoint()
    {
        // Searched on each wrap rather than cached, so a counter added later is still found.
        ScoreCounter scoreCounter = FindObjectOfType<ScoreCounter>();
        if (scoreCounter != null)
        {
            scoreCounter.AddPoint();
        }
        else
        {
            Debug.LogError("ScoreCounter не найден на сцене! Убедитесь, что есть GameObject с компонентом ScoreCounter.");
        }
    }
}
