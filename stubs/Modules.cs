// A plain stand-in for Unity's scenes, Unity UI and TextMeshPro: what src/ calls.
namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }

    public static class SceneManager
    {
        public static System.Action[] scenes;
        internal static int? next;
        internal static int active;
        public static void LoadScene(int sceneBuildIndex) => next = sceneBuildIndex;
        public static Scene GetActiveScene() => new() { buildIndex = active };
    }
}

namespace UnityEngine.UI
{
    public class RawImage : MonoBehaviour { }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour { public string text; }
}
