// Stand-in for Unity's UI, event system, scene manager and ads parts, which are not on these
// machines: only the members that the game's scripts and the start call. The ads stand-in always
// has an ad ready, prints what it shows and ends at once, with the video watched to the end.
using System;
using StandIn;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }

    public class Slider : Behaviour
    {
        public float value { get; set; }
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position { get; set; }
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }

    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }

    public interface IDragHandler { void OnDrag(PointerEventData eventData); }

    public interface ISelectHandler { void OnSelect(BaseEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>The load takes effect on the next frame.</summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pending = sceneName;
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool isShowing { get; private set; }

        public static bool IsReady(string placementId) => true;

        public static void Show(string placementId) => Show(placementId, null);

        public static void Show(string placementId, ShowOptions showOptions)
        {
            isShowing = true;
            Console.WriteLine("ad shown: " + placementId);
            isShowing = false;
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
