/*
 * Swaps sprites between a fixed outfit slot and a dragged item when their triggers meet, and
 * records in MeriRoom_Controller whether each slot now holds the swapped sprite. The switch picks
 * the case by the dragged item's name, and the inner check requires this object to be the matching
 * slot, so sleepShapka pairs with piratBandana, sleepDress with piratDress, and the two boots with
 * piratSapog1 and piratSapog2. If the dragged item already shows the pirate sprite, the swap gives
 * it back, and count_Added_dress drops and the slot's flag becomes 0. Otherwise count_Added_dress
 * rises and the flag becomes 1. Every swap plays "tm_dress".
 */
using UnityEngine;

public class Fly_to_veshalka : MonoBehaviour {
	[SerializeField] GameObject test;
    /// <summary>
    /// Holds this object's sprite so the two sprites can be exchanged without losing one.
    /// </summary>
    private Sprite spriteBuff;
    void OnTriggerEnter2D(Collider2D coll)
    {
        switch (coll.gameObject.name)
        {            
            case ("sleepShapka"):
                if (gameObject.name == "piratBandana")
                {
                    spriteBuff = gameObject.GetComponent<SpriteRenderer>().sprite;
                    // A dragged hat that already shows piratBandana means it was swapped in
                    // before, so this branch undoes that swap and clears slot 0.
                    if (coll.gameObject.GetComponent<SpriteRenderer>().sprite.name == "piratBandana")
                    {
                        gameObject.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        // Each sprite needs its own anchor: the returned bandana sits at (-0.33,
                        // 2.22), and the other sprite at (0.23, 3.02) below.
                        gameObject.transform.localPosition = new Vector3(-0.33f, 2.22f, 0);
						coll.gameObject.GetComponent<SpriteRenderer>().sprite = spriteBuff;
                        MeriRoom_Controller.Instance.count_Added_dress--;
                        MeriRoom_Controller.Instance.Mas_added_elem[0] = 0;
                        Debug.Log( "ДОБАВИЛАСЬ ШАПКА  +++");         
                        AudioController.PlaySound("tm_dress");
                    }
                    else
                    {
                        gameObject.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        gameObject.transform.localPosition = new Vector3(0.23f, 3.02f, 0);
                        coll.gameObject.GetComponent<SpriteRenderer>().sprite = spriteBuff;
                        MeriRoom_Controller.Instance.count_Added_dress++;
                        MeriRoom_Controller.Instance.Mas_added_elem[0] = 1;
                        Debug.Log( "ДОБАВИЛАСЬ ШАПКА  ---" + MeriRoom_Controller.Instance.Mas_added_elem[0]);                   
                        AudioController.PlaySound("tm_dress");
                    }
                }
                break;
            case ("sleepDress"):
                if (gameObject.name == "piratDress")
                {
                    spriteBuff = gameObject.GetComponent<SpriteRenderer>().sprite;
                    if (coll.gameObject.GetComponent<SpriteRenderer>().sprite.name == "piratDress")
                    {
                        gameObject.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        // The negative x scale mirrors the returned dress horizontally, and the
                        // dragged item shrinks to about 0.45.
                        gameObject.transform.localScale = new Vector3(-1.82f, 1.82f, 1.21f);
                        coll.gameObject.transform.localScale = new Vector3(0.43f, 0.45f, 0.48f);                   
                        coll.gameObject.GetComponent<SpriteRenderer>().sprite = spriteBuff;
                        MeriRoom_Controller.Instance.count_Added_dress--;
                        MeriRoom_Controller.Instance.Mas_added_elem[1] = 0;
                        AudioController.PlaySound("tm_dress");
                    }
                    else
                    {
                        gameObject.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 0);
                        // The dragged item, which now shows piratDress, is scaled to 0.8;
                        // Drag_Shapka skips its scale reset for that sprite, so this size is kept.
                        coll.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0);                       
                        coll.gameObject.GetComponent<SpriteRenderer>().sprite = spriteBuff;
                        MeriRoom_Controller.Instance.count_Added_dress++;
                        MeriRoom_Controller.Instance.Mas_added_elem[1] = 1;
                        AudioController.PlaySound("tm_dress");
                    }
                }
                break;
            case ("sleepSapog1"):
                if (gameObject.name == "piratSapog1")
                {
                    spriteBuff = gameObject.GetComponent<SpriteRenderer>().sprite;
                    // Both boot cases compare against the same sprite name, "piratSapog", for
                    // either slot.
                    if (coll.gameObject.GetComponent<SpriteRenderer>().sprite.name == "piratSapog")
                    {
                        gameObject.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.GetComponent<SpriteRenderer>().sprite = spriteBuff;
                        MeriRoom_Controller.Instance.count_Added_dress--;
                        // sleepSapog1 records its state in index 3, and sleepSapog2 uses index 2
                        // below.
                        MeriRoom_Controller.Instance.Mas_added_elem[3] = 0;
                        AudioController.PlaySound("tm_dress");
                    }
                    else
                    {
                        gameObject.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;                      
                        coll.gameObject.GetComponent<SpriteRenderer>().sprite = spriteBuff;
                        MeriRoom_Controller.Instance.count_Added_dress++;
                        MeriRoom_Controller.Instance.Mas_added_elem[3] = 1;
                        AudioController.PlaySound("tm_dress");
                    }
                }
                break;
            case ("sleepSapog2"):
                if (gameObject.name == "piratSapog2")
                {
                    spriteBuff = gameObject.GetComponent<SpriteRenderer>().sprite;
                    if (coll.gameObject.GetComponent<SpriteRenderer>().sprite.name == "piratSapog")
                    {
                        gameObject.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;                      
                        coll.gameObject.GetComponent<SpriteRenderer>().sprite = spriteBuff;
                        MeriRoom_Controller.Instance.count_Added_dress--;
                        // The boot swaps change only sprites, with no position or scale change,
                        // unlike the hat and the dress.
                        MeriRoom_Controller.Instance.Mas_added_elem[2] = 0;
                        AudioController.PlaySound("tm_dress");
                    }
                    else
                    {
                        gameObject.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;                      
                        coll.gameObject.GetComponent<SpriteRenderer>().sprite = spriteBuff;
                        MeriRoom_Controller.Instance.count_Added_dress++;
                        MeriRoom_Controller.Instance.Mas_added_elem[2] = 1;
                        AudioController.PlaySound("tm_dress");
                    }
                }
                break;
        }
    }
}
