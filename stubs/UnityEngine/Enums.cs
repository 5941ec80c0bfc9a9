// Stand-in for the 2D engine's API (not the engine): the plain enums and settings the game names.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unity members left out here give lower numbers than Unity's to Plane, Quad, Directional,
    /// Point, BoldAndItalic, MiddleLeft and MiddleCenter.
    /// </summary>
    public enum PrimitiveType { Plane, Quad }
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3 }
    public enum LightType { Directional, Point }
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera }
    public enum TextureFormat { ARGB32 = 5 }
    public enum FontStyle { Normal, Bold, BoldAndItalic }
    public enum TextAnchor { UpperLeft, MiddleLeft, MiddleCenter }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8
    }
    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
        Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian,
        Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
        ChineseTraditional, Unknown
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class HideInInspector : Attribute { }

    public struct Resolution
    {
        public int width;
        public int height;
    }

    public static class QualitySettings
    {
        public static int antiAliasing { get; set; }
    }
}
