// Stand-in for the Unity engine: the UI, scene management and event system types that the game's
// scripts call.

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        private static Scene activeScene;

        // The named scene becomes the active one: the objects of the last scene go, but for those
        // kept by DontDestroyOnLoad.
        public static void LoadScene(string sceneName)
        {
            activeScene.name = sceneName;
            GameObject.scene.RemoveAll(o => !o.kept);
            Host.invokes.RemoveAll(i => !GameObject.scene.Contains(i.target.gameObject));
        }

        public static Scene GetActiveScene()
        {
            return activeScene;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}
