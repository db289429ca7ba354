/*
 * Handles 2D trigger contacts for costume pieces. When an object named sablya, kostyum1, kostyum2
 * or kostyum3 enters this object's trigger, the matching loose piece is hidden and the Animator on
 * its F counterpart is started. Every match raises DgimRoom_Controller's count_Added_Costumer,
 * calls its On_Toy, hides its halo4 and stores the F object in a fixed slot of Mas_Cost_Elem, so
 * the shared singleton holds all progress.
 */
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;

/// <summary>
/// Fields come in pairs: the plain object is hidden on pickup, and the F object is the one that is
/// animated and stored.
/// </summary>
public class Collider_Costumer : MonoBehaviour {
    [SerializeField]
    public GameObject sablya;
    [SerializeField]
    public GameObject kostyum3;
    [SerializeField]
    public GameObject kostyum2;
    [SerializeField]
    public GameObject kostyum1;
    [SerializeField]
    public GameObject sablyaF;
    [SerializeField]
    public GameObject kostyum3F;
    [SerializeField]
    public GameObject kostyum2F;
    [SerializeField]
    public GameObject kostyum1F;
    // Start is called before the first frame update
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }
    /// <summary>
    /// Names are compared exactly, so renaming a scene object silently disables its branch. Slots
    /// are fixed per piece: kostyum2F 0, sablyaF 1, kostyum3F 2, kostyum1F 3.
    /// </summary>
    void OnTriggerEnter2D (Collider2D coll) {
        if (coll.gameObject.name == "sablya") {
            sablya.SetActive (false);
            sablyaF.GetComponent<Animator> ().enabled = true;
            // The count is raised before On_Toy is called, so that call sees the updated count.
            DgimRoom_Controller.Instance.count_Added_Costumer = DgimRoom_Controller.Instance.count_Added_Costumer + 1;
            DgimRoom_Controller.Instance.On_Toy ();
            DgimRoom_Controller.Instance.halo4.SetActive (false);
            DgimRoom_Controller.Instance.Mas_Cost_Elem[1] = sablyaF;
        }
        if (coll.gameObject.name == "kostyum3") {
            kostyum3.SetActive (false);
            kostyum3F.GetComponent<Animator> ().enabled = true;
            DgimRoom_Controller.Instance.count_Added_Costumer = DgimRoom_Controller.Instance.count_Added_Costumer + 1;
            DgimRoom_Controller.Instance.On_Toy ();
            DgimRoom_Controller.Instance.halo4.SetActive (false);
            DgimRoom_Controller.Instance.Mas_Cost_Elem[2] = kostyum3F;
        }
        if (coll.gameObject.name == "kostyum2") {
            Debug.Log("ботинок из шкафа добавлен");
            // Only the kostyum2 branch also changes door state: status_opened_dor becomes true
            // here, and door_right_down becomes false below.
            DgimRoom_Controller.Instance.status_opened_dor = true;
            kostyum2.SetActive (false);
            kostyum2F.GetComponent<Animator> ().enabled = true;

            DgimRoom_Controller.Instance.count_Added_Costumer = DgimRoom_Controller.Instance.count_Added_Costumer + 1;
            DgimRoom_Controller.Instance.On_Toy ();
            DgimRoom_Controller.Instance.door_right_down = false;
            DgimRoom_Controller.Instance.halo4.SetActive (false);
            DgimRoom_Controller.Instance.Mas_Cost_Elem[0] = kostyum2F;
        }
        if (coll.gameObject.name == "kostyum1") {
            kostyum1.SetActive (false);
            kostyum1F.GetComponent<Animator> ().enabled = true;

            DgimRoom_Controller.Instance.count_Added_Costumer = DgimRoom_Controller.Instance.count_Added_Costumer + 1;
            DgimRoom_Controller.Instance.On_Toy ();
            DgimRoom_Controller.Instance.halo4.SetActive (false);
            DgimRoom_Controller.Instance.Mas_Cost_Elem[3] = kostyum1F;
        }
    }
}
