// Stand-in for the 2D engine's API (not the engine): Camera — a Behaviour looking along +z of its transform,
// orthographic or perspective, with the screen <-> world conversions over its viewport rect.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public bool orthographic;
        public float orthographicSize = 5f;
        public float fieldOfView = 60f;
        public float depth;
        public int cullingMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        float aspectSet = -1f;

        public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); } }
        /// <summary>
        /// A set aspect stays for good here, as this stub has no ResetAspect; in Unity that call
        /// brings back the ratio of pixelRect.
        /// </summary>
        public float aspect
        {
            get { Rect r = pixelRect; return aspectSet > 0f ? aspectSet : (r.height == 0f ? 1f : r.width / r.height); }
            set { aspectSet = value; }
        }

        public static Camera main
        {
            get { return allCameras.FirstOrDefault(c => c.gameObject.tag == "MainCamera"); }
        }
        public static Camera[] allCameras
        {
            get { return Engine.components.OfType<Camera>().Where(c => !c.destroyed && c.enabledField && c.gameObject.activeInHierarchy).ToArray(); }
        }

        // Half the view's height at distance z in front of the camera.
        float HalfHeight(float z) { return orthographic ? orthographicSize : z * (float)Math.Tan(fieldOfView * Math.PI / 360.0); }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Rect r = pixelRect;
            float vx = (p.x - r.x) / r.width * 2f - 1f, vy = (p.y - r.y) / r.height * 2f - 1f;
            float hh = HalfHeight(p.z);
            return transform.position + transform.rotation * new Vector3(vx * hh * aspect, vy * hh, p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Rect r = pixelRect;
            Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            float hh = HalfHeight(l.z);
            if (hh == 0f) hh = 1e-6f;
            return new Vector3(r.x + (l.x / (hh * aspect) + 1f) / 2f * r.width, r.y + (l.y / hh + 1f) / 2f * r.height, l.z);
        }

        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
            Vector3 dir = orthographic ? transform.rotation * Vector3.forward : (near - transform.position).normalized;
            return new Ray(near, dir);
        }

        internal bool SeesLayer(int layer) { return (cullingMask & (1 << layer)) != 0; }
        internal bool ScreenPointInside(Vector3 p) { Rect r = pixelRect; return p.x >= r.x && p.x <= r.x + r.width && p.y >= r.y && p.y <= r.y + r.height; }
    }
}
