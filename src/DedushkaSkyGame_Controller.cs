/*
 * Runs a star-tapping mini game. On start it wakes seven star animators half a second apart and
 * plays an opening sound; after that, each tap on a star disables that star and advances a sound
 * sequence. Update raycasts the tap point, and the branch for the hit star updates two counters,
 * plays a random tap sound and starts This_Star and Exit_MiniGame. Only the first three stars also
 * feed count_Taps_Stars, which flips Camera_Controller.rightOrLeft from 2 to 1 once all three are
 * tapped; after all seven, status_Level is set and the dedushkaRoom scene is loaded. Scene sounds
 * go through Start_oll_sounds_way to Sounds_Controller_Spokki2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DedushkaSkyGame_Controller : MonoBehaviour {
    [SerializeField]
    public GameObject starContaner;
    [SerializeField]
    public GameObject starContaner1;
    [SerializeField]
    public GameObject starContaner2;
    [SerializeField]
    public GameObject starContaner3;
    [SerializeField]
    public GameObject starContaner4;
    [SerializeField]
    public GameObject starContaner5;
    [SerializeField]
    public GameObject starContaner6;

    /// <summary>
    /// This object must carry a Sounds_Controller_Spokki2 component, since every Start_oll_sounds
    /// call and every residue-track delay is read from it.
    /// </summary>
    [SerializeField]
    public GameObject Sound_Controller;



    RaycastHit2D hit;
    /// <summary>
    /// Step of the This_Star sequence, from 0 before any tap to 7 after the seventh; it only ever
    /// increases.
    /// </summary>
    int count_this_star;

    /// <summary>
    /// Set to false on each tap and back to true inside This_Star before it is checked.
    /// </summary>
    bool flag_sound = true;
    /// <summary>
    /// Counts taps on starContaner, starContaner1 and starContaner2 only; reaching 3 moves the
    /// camera.
    /// </summary>
    int count_Taps_Stars;
    /// <summary>
    /// Counts taps on all seven stars; reaching 7 ends the mini game.
    /// </summary>
    int count_Taps_Stars_All;
    static Dictionary<string, int> gn;


    void Start () {
        // -1 is the value of SleepTimeout.NeverSleep, which keeps the screen awake during play.
        Screen.sleepTimeout = -1;
        StartCoroutine (ON_Stars ());
        Camera_Controller.Instance.rightOrLeft = 2;
        Start_oll_sounds_way (2, 0f);

    }
    void Update () {
        if (Input.GetMouseButtonDown (0)) {
            // A zero direction makes the ray test only the tapped world point, so it hits
            // whichever enabled 2D collider lies under the finger.
            hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
            if (hit.collider != null) {
                // Each case follows the same order: start This_Star, set the Animator's off
                // parameter to 1, and disable the collider so the star cannot be hit again and
                // counted twice. It then bumps the counters and starts Exit_MiniGame after the
                // total is raised, so that coroutine sees the new value, and finally plays a tap
                // sound.
                switch (hit.collider.gameObject.name) {
                    case "starContaner":
                        flag_sound = false;
                        StartCoroutine (This_Star ());
                        starContaner.GetComponent<Animator> ().SetInteger ("off", 1);
                        starContaner.GetComponent<Collider2D> ().enabled = false;
                        count_Taps_Stars++;
                        Start_Muve_Camera ();
                        count_Taps_Stars_All++;
                        StartCoroutine (Exit_MiniGame ());

                        Down_in_star ();
                        break;
                    case "starContaner1":
                        flag_sound = false;
                        StartCoroutine (This_Star ());
                        starContaner1.GetComponent<Animator> ().SetInteger ("off", 1);
                        starContaner1.GetComponent<Collider2D> ().enabled = false;
                        count_Taps_Stars++;
                        Start_Muve_Camera ();
                        count_Taps_Stars_All++;
                        StartCoroutine (Exit_MiniGame ());

                        Down_in_star ();
                        break;
                    case "starContaner2":
                        flag_sound = false;
                        StartCoroutine (This_Star ());
                        starContaner2.GetComponent<Animator> ().SetInteger ("off", 1);
                        starContaner2.GetComponent<Collider2D> ().enabled = false;
                        count_Taps_Stars++;
                        Start_Muve_Camera ();
                        count_Taps_Stars_All++;
                        StartCoroutine (Exit_MiniGame ());

                        Down_in_star ();
                        break;
                    // From here on the cases skip count_Taps_Stars and Start_Muve_Camera, so only
                    // the first three stars affect the camera.
                    case "starContaner3":
                        flag_sound = false;
                        StartCoroutine (This_Star ());
                        starContaner3.GetComponent<Animator> ().SetInteger ("off", 1);
                        starContaner3.GetComponent<Collider2D> ().enabled = false;
                        count_Taps_Stars_All++;
                        StartCoroutine (Exit_MiniGame ());

                        Down_in_star ();
                        break;
                    case "starContaner4":
                        flag_sound = false;
                        StartCoroutine (This_Star ());
                        starContaner4.GetComponent<Animator> ().SetInteger ("off", 1);
                        starContaner4.GetComponent<Collider2D> ().enabled = false;
                        count_Taps_Stars_All++;
                        StartCoroutine (Exit_MiniGame ());

                        Down_in_star ();
                        break;
                    case "starContaner5":
                        flag_sound = false;
                        StartCoroutine (This_Star ());
                        starContaner5.GetComponent<Animator> ().SetInteger ("off", 1);
                        starContaner5.GetComponent<Collider2D> ().enabled = false;
                        count_Taps_Stars_All++;
                        StartCoroutine (Exit_MiniGame ());

                        Down_in_star ();
                        break;
                    case "starContaner6":

                        flag_sound = false;
                        StartCoroutine (This_Star ());
                        starContaner6.GetComponent<Animator> ().SetInteger ("off", 1);
                        starContaner6.GetComponent<Collider2D> ().enabled = false;
                        count_Taps_Stars_All++;
                        StartCoroutine (Exit_MiniGame ());

                        Down_in_star ();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// The counter is compared with == and raised once per star, so the switch to 1 happens exactly
    /// on the third of those taps. Because colliders are disabled after a tap, each of the three
    /// stars counts once, in any order.
    /// </summary>
    void Start_Muve_Camera () {
        if (count_Taps_Stars == 3) {
            Debug.Log ("Переменная изменина");
            Camera_Controller.Instance.rightOrLeft = 1;
        }
    }

    /// <summary>
    /// Started on every tap, but the check runs at once when started, so only the instance from the
    /// seventh tap passes and earlier ones end immediately. That instance sets status_Level to 1
    /// first, then waits 4 seconds before switching scenes.
    /// </summary>
    IEnumerator Exit_MiniGame () {
        if (count_Taps_Stars_All == 7) {
            DedushkaRoom_StatusScene.Inst.status_Level = 1;
            yield return new WaitForSeconds (4f);
            SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.dedushkaRoom, SceneLoader.TransitionMethod.Default, -1f);
        }
    }

    void Down_in_star () {
        // The integer overload excludes the upper bound, so r is 1 or 2 with equal chance and one
        // of the two check sounds always plays.
        int r = UnityEngine.Random.Range (1, 3);
        switch (r) {
            case 1:
                AudioController.PlaySound ("gp_check_star_1");
                break;
            case 2:
                AudioController.PlaySound ("gp_check_star_2");
                break;
        }
    }

    /// <summary>
    /// Stars come alive 0.5 seconds apart: starContaner at 0 seconds and starContaner6 at 3.0
    /// seconds.
    /// </summary>
    IEnumerator ON_Stars () {
        starContaner.GetComponent<Animator> ().enabled = true;
        yield return new WaitForSeconds (.5f);
        starContaner1.GetComponent<Animator> ().enabled = true;
        yield return new WaitForSeconds (.5f);
        starContaner2.GetComponent<Animator> ().enabled = true;
        yield return new WaitForSeconds (.5f);
        starContaner3.GetComponent<Animator> ().enabled = true;
        yield return new WaitForSeconds (.5f);
        starContaner4.GetComponent<Animator> ().enabled = true;
        yield return new WaitForSeconds (.5f);
        starContaner5.GetComponent<Animator> ().enabled = true;
        yield return new WaitForSeconds (.5f);
        starContaner6.GetComponent<Animator> ().enabled = true;
    }

    /// <summary>
    /// Plays the click sound first, then leaves without setting status_Level, unlike the path
    /// through Exit_MiniGame.
    /// </summary>
    public void Exit_Level () {
        ButtonClickSound.Instance.PlaySound ();
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.dedushkaRoom, SceneLoader.TransitionMethod.Default, -1f);
    }
    /// <summary>
    /// Advances count_this_star one step per call. The checks run from 6 down to 0, so after a
    /// block raises the value only lower values remain to be tested, and no second block fires in
    /// the same call. For example, on the first tap the value is 0, so sound 3 plays at once, the
    /// value becomes 1, and after 0.1 seconds sound 5 is queued with the residue-track delay. Taps
    /// two to six each play sound 4 and then 6, 7, 8, 9 or 10; the seventh plays 11 and sets 7,
    /// after which calls do nothing.
    /// </summary>
    IEnumerator This_Star () {
        if (this.count_this_star == 6) {
            // Unlike the other steps, this last one plays no immediate sound and does not yield
            // before the delayed sound.
            flag_sound = true;
            if (flag_sound) {
                Start_oll_sounds_way (11, Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().Get_residue_track ());
            }
            this.count_this_star = 7;
        }

        if (this.count_this_star == 5) {
            this.count_this_star = 6;
            Start_oll_sounds_way (4, 0f);
            flag_sound = true;
            // The delayed sound is scheduled 0.1 seconds after the immediate one, and the residue
            // value is read after this wait.
            yield return new WaitForSeconds (.1f);
            if (flag_sound) {
                Start_oll_sounds_way (10, Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().Get_residue_track ());
            }
        }

        if (this.count_this_star == 4) {
            this.count_this_star = 5;
            Start_oll_sounds_way (4, 0f);
            flag_sound = true;
            yield return new WaitForSeconds (.1f);
            if (flag_sound) {
                Start_oll_sounds_way (9, Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().Get_residue_track ());
            }
        }

        if (this.count_this_star == 3) {
            this.count_this_star = 4;
            Start_oll_sounds_way (4, 0f);
            flag_sound = true;
            yield return new WaitForSeconds (.1f);
            if (flag_sound) {
                Start_oll_sounds_way (8, Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().Get_residue_track ());
            }
        }

        if (this.count_this_star == 2) {
            this.count_this_star = 3;
            Start_oll_sounds_way (4, 0f);
            flag_sound = true;
            yield return new WaitForSeconds (.1f);
            if (flag_sound) {
                Start_oll_sounds_way (7, Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().Get_residue_track ());
            }
        }

        if (this.count_this_star == 1) {
            this.count_this_star = 2;
            Start_oll_sounds_way (4, 0f);
            flag_sound = true;
            yield return new WaitForSeconds (.1f);
            if (flag_sound) {
                Start_oll_sounds_way (6, Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().Get_residue_track ());
            }
        }

        if (this.count_this_star == 0) {
            this.count_this_star = 1;
            Start_oll_sounds_way (3, 0f);
            flag_sound = true;
            yield return new WaitForSeconds (.1f);
            if (flag_sound) {
                Start_oll_sounds_way (5, Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().Get_residue_track ());
            }
        }
    }

    /// <summary>
    /// Public entry point, so other code can trigger a scene sound without running the coroutine
    /// itself; time is the delay in seconds before the sound starts.
    /// </summary>
    public void Start_oll_sounds_way (int nom_call_soun, float time) {
        StartCoroutine (Start_oll_sounds (nom_call_soun, time));
    }

    /// <summary>
    /// Every case waits time seconds and then plays the Dedushka sound whose number equals the
    /// case, so indices 1 to 20 map one to one, and any other value matches no case and plays
    /// nothing. The sound component is looked up at play time, after the wait.
    /// </summary>
    IEnumerator Start_oll_sounds (int nom_call_soun, float time) {
        switch (nom_call_soun) {
            case 1:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 1);
                break;
            case 2:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 2);
                break;
            case 3:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 3);
                break;
            case 4:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 4);
                break;
            case 5:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 5);
                break;
            case 6:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 6);
                break;
            case 7:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 7);
                break;
            case 8:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 8);
                break;
            case 9:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 9);
                break;
            case 10:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 10);
                break;
            case 11:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 11);
                break;
            case 12:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 12);
                break;
            case 13:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 13);
                break;
            case 14:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 14);
                break;
            case 15:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 15);
                break;
            case 16:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 16);
                break;
            case 17:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 17);
                break;
            case 18:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 18);
                break;
            case 19:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 19);
                break;
            case 20:
                yield return new WaitForSeconds (time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2> ().StartSoundForScene ("Dedushka", 20);
                break;
        }
    }
}
