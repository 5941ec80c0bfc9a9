// Stand-in for the camera filter plug-in: CameraFilterPack_FX_Spot, the spot effect on a camera. Nothing is drawn on
// this machine; the component keeps the spot's radius (0 closed, about 0.66 wide open), which all spots share.
using UnityEngine;

public class CameraFilterPack_FX_Spot : MonoBehaviour
{
    public static float ChangeRadius = 0.66f;
}
