// Stand-in for the Unity engine's UI, TextMeshPro and scene loading: only the members that src/
// calls, plus the build index loaded, which the example and the tests read.
using System;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount;
        public RectTransform rectTransform { get; } = new RectTransform();
    }

    public class Text : Component
    {
        public string text;
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static int loadedBuildIndex { get; private set; }

        // The old scene's objects go away, as in the engine.
        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.scene.Clear();
            loadedBuildIndex = sceneBuildIndex;
            Console.WriteLine("Loaded scene " + sceneBuildIndex);
        }
    }
}
