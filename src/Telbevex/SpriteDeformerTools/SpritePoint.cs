using System;
using UnityEngine;

namespace Telbevex.SpriteDeformerTools
{
    /// <summary>
    /// A point of a deformed sprite: where it sits on the sprite (0..1 each way, from the bottom
    /// left), how far it is moved from there in local units, and its colour.
    /// </summary>
    [Serializable]
    public class SpritePoint
    {
        public Vector2 spritePosition;
        public Vector2 offset2d;
        public Color color = new Color(1, 1, 1, 1);

        public SpritePoint(float x, float y)
        {
            spritePosition = new Vector2(x, y);
        }
    }
}
