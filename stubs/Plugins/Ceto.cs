// Stand-in for the ocean plug-in: the types of namespace Ceto that the interfaces in src/Ceto/EnumsLib.cs name
// (nothing in the game calls them).
namespace Ceto
{
    public enum REFRACTION_RESOLUTION { }
    public enum SPECTRUM_TYPE { }

    // The ocean's data kept per camera.
    public class CameraData { }

    // What identifies a wave spectrum (made by ICustomWaveSpectrum.CreateKey).
    public abstract class WaveSpectrumConditionKey { }
}
