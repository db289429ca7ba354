/*
 * Holds a segment between two sprite points, a serializable pair of point indices for storing
 * edges, and a holder pairing a position with an edge; the segment can project a point onto itself
 * and report whether it uses a given point.
 */
using System;
using UnityEngine;


namespace Telbevex.SpriteDeformerTools
{
    [Serializable]
    public class EdgeSerialization
    {
        public int point1Index;
        public int point2index;

        public EdgeSerialization(int p1, int p2)
        {
            this.point1Index = p1;
            this.point2index = p2;
        }
    }

    public class EdgeDivider
    {
        public Edge edge;
        public Vector2 position;

        public EdgeDivider(){}
        public EdgeDivider(Vector2 position, Edge edge)
        {
            this.position = position;
            this.edge = edge;
        }
    }
        

    [Serializable]
    public class Edge{

        public SpritePoint point1;
        public SpritePoint point2;

        public Edge(SpritePoint p1, SpritePoint p2)
        {
            point1 = p1;
            point2 = p2;
        }
        
        public Vector2 GetClosest(Vector2 point)
        {
            var AB = point2.spritePosition - point1.spritePosition;
            var sqrAB = AB.x*AB.x + AB.y*AB.y;
            // t is the point's projection onto AB as a fraction of AB's length, clamped to 0..1 so
            // the result stays on the segment; e.g. A(0,0), B(2,0), point (3,1) gives t = 6/4 =
            // 1.5, clamped to 1, returning B.
            var t = Mathf.Clamp01(((point.x - point1.spritePosition.x) * (AB.x) +
                                   (point.y - point1.spritePosition.y) * (AB.y)) / sqrAB);
            return point1.spritePosition + t * (AB);
        }

        public bool ContainsPoint(SpritePoint p)
        {
            return p == point1 || p == point2;
        }
    }
}
