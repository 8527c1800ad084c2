// Stand-in for Unity's engine (UnityEngine): Bounds (axis-aligned box).
namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center;
        public Vector3 extents;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            extents = size * 0.5f;
        }

        public Vector3 size { get { return extents * 2f; } set { extents = value * 0.5f; } }
        public Vector3 min { get { return center - extents; } }
        public Vector3 max { get { return center + extents; } }

        public bool Intersects(Bounds o)
        {
            return Overlap2D(o) && min.z <= o.max.z && max.z >= o.min.z;
        }

        // Overlap in x and y only, as 2D physics and sprites see it.
        internal bool Overlap2D(Bounds o)
        {
            return min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y;
        }

        // Box around points given as corners (world positions).
        internal static Bounds Around(Vector3[] p)
        {
            Vector3 lo = p[0], hi = p[0];
            foreach (Vector3 v in p)
            {
                lo = new Vector3(System.Math.Min(lo.x, v.x), System.Math.Min(lo.y, v.y), System.Math.Min(lo.z, v.z));
                hi = new Vector3(System.Math.Max(hi.x, v.x), System.Math.Max(hi.y, v.y), System.Math.Max(hi.z, v.z));
            }
            return new Bounds((lo + hi) * 0.5f, hi - lo);
        }
    }
}
