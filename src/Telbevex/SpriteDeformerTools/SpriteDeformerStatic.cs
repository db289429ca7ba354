using System.Collections.Generic;
using UnityEngine;

namespace Telbevex.SpriteDeformerTools
{
    /// <summary>
    /// A sprite drawn as a mesh through its points: one vertex a point, placed where the point sits
    /// on the sprite plus its offset, coloured with its colour. Setting dirty_offset or dirty_color
    /// rebuilds the vertices or the colours on the next frame.
    /// </summary>
    public class SpriteDeformerStatic : MonoBehaviour
    {
        public Sprite sprite;
        public Material material;
        public Bounds bounds;
        public bool dirty_offset;
        public bool dirty_color;
        public readonly Mesh mesh = new Mesh();
        private readonly List<SpritePoint> pointList = new List<SpritePoint>();
        private bool boundsSet;

        public IEnumerable<SpritePoint> points
        {
            get { return pointList; }
        }

        /// <summary>
        /// Adds the four corners of the sprite's rectangle; the bounds start as that rectangle.
        /// </summary>
        public void SetRectanglePoints()
        {
            AddPoint(new SpritePoint(0, 0), false);
            AddPoint(new SpritePoint(1, 0), false);
            AddPoint(new SpritePoint(1, 1), false);
            AddPoint(new SpritePoint(0, 1), false);
            if (!boundsSet)
            {
                bounds = sprite.bounds;
                boundsSet = true;
            }
        }

        /// <summary>
        /// Adds a point; updateMesh rebuilds the mesh at once.
        /// </summary>
        public void AddPoint(SpritePoint point, bool updateMesh)
        {
            pointList.Add(point);
            if (updateMesh)
                UpdateMeshImmediate();
        }

        /// <summary>
        /// The local position of a place on the sprite (0..1 each way).
        /// </summary>
        public Vector3 SpritePositionToLocal(Vector2 spritePosition)
        {
            Vector3 min = sprite.bounds.min;
            Vector3 size = sprite.bounds.size;
            return new Vector3(min.x + spritePosition.x * size.x, min.y + spritePosition.y * size.y, 0);
        }

        public void UpdateMeshImmediate()
        {
            UpdateVertices();
            UpdateColors();
        }

        void Update()
        {
            if (dirty_offset)
            {
                UpdateVertices();
                dirty_offset = false;
            }
            if (dirty_color)
            {
                UpdateColors();
                dirty_color = false;
            }
        }

        void UpdateVertices()
        {
            mesh.vertices = pointList.ConvertAll(p => SpritePositionToLocal(p.spritePosition) + (Vector3)p.offset2d).ToArray();
        }

        void UpdateColors()
        {
            mesh.colors = pointList.ConvertAll(p => p.color).ToArray();
        }
    }
}
