// Stand-in for Unity's 2D physics (not rebuilt here): box and circle colliders scaled by their
// transform (no rotation), point queries and overlap tests. When several colliders contain a
// point, the one created last (drawn on top) is hit.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component { }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        internal Vector2 Center
        {
            get
            {
                var s = transform.lossyScale;
                var p = transform.position;
                return new Vector2(p.x + offset.x * s.x, p.y + offset.y * s.y);
            }
        }

        // Half extents of the box, or the radius twice, in world units.
        internal abstract Vector2 Extents { get; }
        internal bool IsCircle => this is CircleCollider2D;

        internal bool Contains(Vector2 point) => Overlaps(point, new Vector2(0, 0), false);

        internal bool Overlaps(Collider2D other) => Overlaps(other.Center, other.Extents, other.IsCircle);

        bool Overlaps(Vector2 c, Vector2 e, bool circle)
        {
            Vector2 mine = Center, ext = Extents;
            if (IsCircle && circle) return Distance(mine, c) <= ext.x + e.x;
            if (!IsCircle && !circle) return Math.Abs(mine.x - c.x) <= ext.x + e.x && Math.Abs(mine.y - c.y) <= ext.y + e.y;
            var (boxCenter, boxExt, circleCenter, radius) = IsCircle ? (c, e, mine, ext.x) : (mine, ext, c, e.x);
            var closest = new Vector2(Math.Clamp(circleCenter.x, boxCenter.x - boxExt.x, boxCenter.x + boxExt.x),
                                      Math.Clamp(circleCenter.y, boxCenter.y - boxExt.y, boxCenter.y + boxExt.y));
            return Distance(closest, circleCenter) <= radius;
        }

        static float Distance(Vector2 a, Vector2 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override Vector2 Extents
        {
            get { var s = transform.lossyScale; return new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2); }
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override Vector2 Extents
        {
            get { var s = transform.lossyScale; var r = radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); return new Vector2(r, r); }
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        internal static List<Collider2D> LiveColliders() =>
            Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider2D>())
                .Where(c => c.enabled && !c.destroyed).ToList();

        internal static Collider2D ColliderAt(Vector2 point) => LiveColliders().LastOrDefault(c => c.Contains(point));

        /// <summary>Only the point query the scripts make (direction zero): the collider under the point.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D { collider = ColliderAt(origin) };
    }
}
