// Stand-in for the 2D engine's API (not the engine): the UI components the game adds, their settings only (nothing is drawn).
namespace UnityEngine.UI
{
    public class CanvasScaler : MonoBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize }
        public ScaleMode uiScaleMode { get; set; } = ScaleMode.ConstantPixelSize;
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
        public float matchWidthOrHeight { get; set; }
    }

    public class GraphicRaycaster : MonoBehaviour
    {
        public bool ignoreReversedGraphics { get; set; } = true;
    }

    public class RawImage : MonoBehaviour
    {
        public Texture texture { get; set; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
}

namespace UnityEngine.Rendering
{
    public enum CameraEvent { }

    public class CommandBuffer { }
}
