// Stand-in for Unity's engine (UnityEngine): renderers, Sprite, Texture2D, Material, Light, GUIText, Camera, Gizmos.
// Nothing is drawn; renderers keep their settings and their visibility to the main camera.
using System;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
        Material mat;

        // Made on first use, as Unity gives each renderer its own material.
        public Material material
        {
            get { return mat ?? (mat = new Material()); }
            set { mat = value; }
        }

        // A 1x1 unit sprite at the transform, scaled by lossyScale.
        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), 0f));
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class TrailRenderer : Renderer
    {
        public float time = 5f;
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        // The first active, enabled camera on an object tagged "MainCamera", or null.
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Host.Objects)
                {
                    if (go.tag == "MainCamera" && go.activeInHierarchy)
                    {
                        Camera c = go.GetComponent<Camera>();
                        if (c != null && c.enabled)
                        {
                            return c;
                        }
                    }
                }
                return null;
            }
        }

        // World units per pixel: the view is orthographicSize * 2 high, Screen.height pixels.
        float UnitsPerPixel { get { return orthographicSize * 2f / Screen.height; } }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 d = p - transform.position;
            return new Vector3(d.x / UnitsPerPixel + Screen.width / 2f, d.y / UnitsPerPixel + Screen.height / 2f, d.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
        }

        internal Bounds View
        {
            get
            {
                float h = orthographicSize * 2f;
                return new Bounds(transform.position, new Vector3(h * Screen.width / Screen.height, h, 0f));
            }
        }
    }

    // Editor drawing only: nothing to do here.
    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }

        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }
    }
}
