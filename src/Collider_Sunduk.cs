/*
 * Handles 2D trigger contacts for five coins. When an object named "coin (1)" through "coin (5)"
 * enters this trigger, the loose coin is hidden and its paired coinNN sprite is shown. Each match
 * raises DgimRoom_Controller's count_Added_Coins, then calls Close_Sunduk, stores the shown coin
 * in Mas_Coins and hides halo2.
 */
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;

/// <summary>
/// Fields pair up by digit: coin1 is the object that gets hidden and coin11 is the one whose
/// SpriteRenderer is enabled, and so on up to coin5 and coin55.
/// </summary>
public class Collider_Sunduk : MonoBehaviour {
    [SerializeField]
    public GameObject coin1;
    [SerializeField]
    public GameObject coin2;
    [SerializeField]
    public GameObject coin3;
    [SerializeField]
    public GameObject coin4;
    [SerializeField]
    public GameObject coin5;
    [SerializeField]
    public GameObject coin11;
    [SerializeField]
    public GameObject coin22;
    [SerializeField]
    public GameObject coin33;
    [SerializeField]
    public GameObject coin44;
    [SerializeField]
    public GameObject coin55;
    // Start is called before the first frame update
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }
    /// <summary>
    /// Names are compared exactly, including the space and brackets, so "coin (3)" maps to index 2,
    /// and the index is always one less than the digit in the name. The branches are independent
    /// ifs, but an object has one name, so at most one runs per contact.
    /// </summary>
    void OnTriggerEnter2D (Collider2D coll) {
        if (coll.gameObject.name == "coin (1)") {
            coin1.SetActive (false);
            coin11.GetComponent<SpriteRenderer> ().enabled = true;
            // The count is incremented before Close_Sunduk runs, so that call sees a count that
            // includes this coin.
            DgimRoom_Controller.Instance.count_Added_Coins = DgimRoom_Controller.Instance.count_Added_Coins + 1;
            DgimRoom_Controller.Instance.Close_Sunduk ();
            DgimRoom_Controller.Instance.Mas_Coins[0] = coin11;
            DgimRoom_Controller.Instance.halo2.SetActive (false);
        }
        if (coll.gameObject.name == "coin (2)") {
            coin2.SetActive (false);
            coin22.GetComponent<SpriteRenderer> ().enabled = true;
            DgimRoom_Controller.Instance.count_Added_Coins = DgimRoom_Controller.Instance.count_Added_Coins + 1;
            DgimRoom_Controller.Instance.Close_Sunduk ();
            DgimRoom_Controller.Instance.Mas_Coins[1] = coin22;
            DgimRoom_Controller.Instance.halo2.SetActive (false);
        }
        if (coll.gameObject.name == "coin (3)") {
            coin3.SetActive (false);
            coin33.GetComponent<SpriteRenderer> ().enabled = true;
            DgimRoom_Controller.Instance.count_Added_Coins = DgimRoom_Controller.Instance.count_Added_Coins + 1;
            DgimRoom_Controller.Instance.Close_Sunduk ();
            DgimRoom_Controller.Instance.Mas_Coins[2] = coin33;
            DgimRoom_Controller.Instance.halo2.SetActive (false);
        }
        if (coll.gameObject.name == "coin (4)") {
            coin4.SetActive (false);
            coin44.GetComponent<SpriteRenderer> ().enabled = true;
            DgimRoom_Controller.Instance.count_Added_Coins = DgimRoom_Controller.Instance.count_Added_Coins + 1;
            DgimRoom_Controller.Instance.Close_Sunduk ();
            DgimRoom_Controller.Instance.Mas_Coins[3] = coin44;
            DgimRoom_Controller.Instance.halo2.SetActive (false);
        }
        if (coll.gameObject.name == "coin (5)") {
            coin5.SetActive (false);
            coin55.GetComponent<SpriteRenderer> ().enabled = true;

            DgimRoom_Controller.Instance.count_Added_Coins = DgimRoom_Controller.Instance.count_Added_Coins + 1;
            DgimRoom_Controller.Instance.Close_Sunduk ();
            DgimRoom_Controller.Instance.Mas_Coins[4] = coin55;
            DgimRoom_Controller.Instance.halo2.SetActive (false);
        }
    }
}
