// Stand-in for the 2D engine's API (not the engine): Light, its settings only (nothing is lit).
namespace UnityEngine
{
    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public int cullingMask { get; set; } = -1;
    }
}
