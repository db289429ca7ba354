using UnityEngine;
using Telbevex.SpriteDeformerTools;

public class EXAMPLE_createSpriteDeformer : MonoBehaviour
{
    public Sprite sprite;
    public Material material;
    
    SpriteDeformerStatic mySprite;
    private SpritePoint centerPoint;
    // Start is called before the first frame update
    void Start()
    {
        //чтобы достучаться до спрайта
        mySprite = gameObject.AddComponent<Telbevex.SpriteDeformerTools.SpriteDeformerStatic>();
        mySprite.sprite = sprite;
        mySprite.material = material;
        
        
        //Добавить точки в прямоугольник, лучше всегда использовать как основу
        mySprite.SetRectanglePoints();
        //Создать свои точки
        centerPoint = new SpritePoint(0.5f,0.5f);
        mySprite.AddPoint(centerPoint,false);
        //Рассчитать bounds, чтобы юнити знал границы спрайта
        var newBound = mySprite.bounds;
        // Grows the bounds over every point so the mesh isn't culled when points move past the
        // sprite rect.
        foreach (var point in mySprite.points)
        {
            newBound.Encapsulate(mySprite.SpritePositionToLocal(point.spritePosition));
        }
        mySprite.bounds = newBound;
        mySprite.UpdateMeshImmediate();
    }

    // Update is called once per frame
    void Update()
    {
        // Moves the center on a circle of radius 0.3 with a period of about 6.28 s.
        centerPoint.offset2d = new Vector2()
        {
            x = Mathf.Cos(Time.time)*0.3f,
            y = Mathf.Sin(Time.time)*0.3f,
        };
        // The dirty flags make the deformer rebuild offsets and colors.
        mySprite.dirty_offset = true;
        
        // Goes 0→1→0 every 2 s.
        var lerpValue = Mathf.PingPong(Time.time, 1);
        centerPoint.color = Color.Lerp(Color.blue, Color.red, lerpValue);
        mySprite.dirty_color = true;
    }
}
