// Stand-in for the 2D engine's API (not the engine): Canvas and RectTransform, their settings only (nothing is drawn).
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; } = RenderMode.ScreenSpaceOverlay;
        public Camera worldCamera { get; set; }
    }

    // Edges of the rectangle relative to its anchors, in pixels.
    public class RectTransform : Transform
    {
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
    }
}
