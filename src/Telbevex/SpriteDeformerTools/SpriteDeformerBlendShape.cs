using UnityEngine;

namespace Telbevex.SpriteDeformerTools
{
    /// <summary>
    /// A sprite drawn through a deformable mesh (the map's flags); the map only swaps its sprite.
    /// </summary>
    public class SpriteDeformerBlendShape : MonoBehaviour
    {
        public Sprite sprite;
    }
}
