/*
 * Runs a tap game with nine jellyfish objects. Each hit disables that object's collider so it
 * counts once, sets its Animator's "med_off" parameter and plays the next sound cue in order
 * through Sed_nom. After the ninth hit, Exit_Kraken stops the kraken's Animation and sinks it. It
 * then turns music off, sets LouiRoom_Status_Scene's flag and loads LouiRoom. Start calls
 * AudioController.Get_residue_track with true for the looping track, and both exit paths call it
 * with false.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;

public class LouiMiniGame_Controller : MonoBehaviour
{

    /// <summary>
    /// Hit names map one higher: "meduzaCont (0)" belongs to neduzaCount1, up to "meduzaCont (8)"
    /// and neduzaCount9.
    /// </summary>
    [SerializeField] public GameObject neduzaCount1;
    [SerializeField] public GameObject neduzaCount2;
    [SerializeField] public GameObject neduzaCount3;
    [SerializeField] public GameObject neduzaCount4;
    [SerializeField] public GameObject neduzaCount5;
    [SerializeField] public GameObject neduzaCount6;
    [SerializeField] public GameObject neduzaCount7;
    [SerializeField] public GameObject neduzaCount8;
    [SerializeField] public GameObject neduzaCount9;
    /// <summary>
    /// Needs an Animation component, which Exit_Kraken disables before the object sinks.
    /// </summary>
    [SerializeField] public GameObject krakenMiniGame;
    [SerializeField] public GameObject Sound_Controller;

    RaycastHit2D hit;
    /// <summary>
    /// status_M stays true until the kraken passes below y = -5; Move_kraken is set by Exit_Kraken.
    /// </summary>
    private bool status_M = true, Move_kraken;

    /// <summary>
    /// Counts the jellyfish hit; after it reaches 9 it is raised to 10 so the exit starts only
    /// once.
    /// </summary>
    private int count_Click_Meduz;
    /// <summary>
    /// Position in the cue sequence; the n-th hit, counting from 0, plays cue n + 3.
    /// </summary>
    private int cound_sed_nom;
    void Start()
    {
        // Keeps the screen on and starts the octopus loop.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        AudioController.PlaySound("lui_loop_octopus");
        AudioController.Get_residue_track("lui_loop_octopus", true);
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null)
            {
                // A disabled collider is no longer hit by the raycast, so each case can fire once
                // and the counter cannot pass 9 through taps.
                switch (hit.collider.gameObject.name)
                {
                    case "meduzaCont (0)":
                        Sed_nom();
                        neduzaCount1.GetComponent<CircleCollider2D>().enabled = false;
                        neduzaCount1.GetComponent<Animator>().SetInteger("med_off", 1);
                        count_Click_Meduz++;
                        break;
                    case "meduzaCont (1)":
                        Sed_nom();
                        neduzaCount2.GetComponent<CircleCollider2D>().enabled = false;
                        neduzaCount2.GetComponent<Animator>().SetInteger("med_off", 1);
                        count_Click_Meduz++;
                        break;
                    case "meduzaCont (2)":
                        Sed_nom();
                        neduzaCount3.GetComponent<CircleCollider2D>().enabled = false;
                        neduzaCount3.GetComponent<Animator>().SetInteger("med_off", 1);
                        count_Click_Meduz++;
                        break;
                    case "meduzaCont (3)":
                        Sed_nom();
                        neduzaCount4.GetComponent<CircleCollider2D>().enabled = false;
                        neduzaCount4.GetComponent<Animator>().SetInteger("med_off", 1);
                        count_Click_Meduz++;
                        break;
                    case "meduzaCont (4)":
                        Sed_nom();
                        neduzaCount5.GetComponent<CircleCollider2D>().enabled = false;
                        neduzaCount5.GetComponent<Animator>().SetInteger("med_off", 1);
                        count_Click_Meduz++;
                        break;
                    case "meduzaCont (5)":
                        Sed_nom();
                        neduzaCount6.GetComponent<CircleCollider2D>().enabled = false;
                        neduzaCount6.GetComponent<Animator>().SetInteger("med_off", 1);
                        count_Click_Meduz++;
                        break;
                    case "meduzaCont (6)":
                        Sed_nom();
                        neduzaCount7.GetComponent<CircleCollider2D>().enabled = false;
                        neduzaCount7.GetComponent<Animator>().SetInteger("med_off", 1);
                        count_Click_Meduz++;
                        break;
                    case "meduzaCont (7)":
                        Sed_nom();
                        neduzaCount8.GetComponent<CircleCollider2D>().enabled = false;
                        neduzaCount8.GetComponent<Animator>().SetInteger("med_off", 1);
                        count_Click_Meduz++;
                        break;
                    case "meduzaCont (8)":
                        Sed_nom();
                        neduzaCount9.GetComponent<CircleCollider2D>().enabled = false;
                        neduzaCount9.GetComponent<Animator>().SetInteger("med_off", 1);
                        count_Click_Meduz++;
                        break;
                }
            }
        }

        // Starting the coroutine and then raising the count means later frames fail this test.
        if (count_Click_Meduz == 9)
        {

            StartCoroutine(Exit_Kraken());
            count_Click_Meduz++;
        }

        if (Move_kraken)
        {

            if (status_M)
            {
                // Translate uses the object's local space, so it moves 1.5 units per second along
                // local down; from y = 1 it needs about 4 seconds to pass -5, as long as
                // Exit_Kraken waits before loading.
                krakenMiniGame.transform.Translate(Vector3.down * 1.5f * Time.deltaTime);
                if (krakenMiniGame.transform.position.y < -5f)
                {
                    status_M = false;

                }
            }
        }





    }

    /// <summary>
    /// Timeline after the ninth hit: 2 seconds, Animation off, 1.5 seconds, sinking and dive sound,
    /// 4 seconds, then music off, flag set, loop stopped and scene switched, 7.5 seconds in all.
    /// </summary>
    private IEnumerator Exit_Kraken()
    {
        yield return new WaitForSeconds(2.0f);
        krakenMiniGame.GetComponent<Animation>().enabled = false;
        yield return new WaitForSeconds(1.5f);
        Move_kraken = true;
        AudioController.PlaySound("lui_octopus_dive");
        yield return new WaitForSeconds(4f);
        AudioController.EnableMusic(false);
        LouiRoom_Status_Scene.Inst.status_Level = true;

        AudioController.Get_residue_track("lui_loop_octopus", false);

        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.LouiRoom);
    }
    /// <summary>
    /// Leaving early stops the loop but does not set LouiRoom_Status_Scene's flag.
    /// </summary>
    public void Exit_Level()
    {
        ButtonClickSound.Instance.PlaySound();
        AudioController.Get_residue_track("lui_loop_octopus", false);
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.LouiRoom);

    }

    /// <summary>
    /// The first hit plays cue 3 and the ninth plays cue 11; calls after the ninth only raise the
    /// counter. Cues 1, 2, 12 and 13 are never reached this way.
    /// </summary>
    private void Sed_nom()
    {
        switch (cound_sed_nom)
        {
            case 0:
                Start_oll_sounds_way(3, 0);
                break;
            case 1:
                Start_oll_sounds_way(4, 0);
                break;
            case 2:
                Start_oll_sounds_way(5, 0);
                break;
            case 3:
                Start_oll_sounds_way(6, 0);
                break;
            case 4:
                Start_oll_sounds_way(7, 0);
                break;
            case 5:
                Start_oll_sounds_way(8, 0);
                break;
            case 6:
                Start_oll_sounds_way(9, 0);
                break;
            case 7:
                Start_oll_sounds_way(10, 0);
                break;
            case 8:
                Start_oll_sounds_way(11, 0);
                break;
        }
        cound_sed_nom++;
    }
    public void Start_oll_sounds_way(int nom_call_soun, float time)
    {
        StartCoroutine(Start_oll_sounds(nom_call_soun, time));
    }

    /// <summary>
    /// Each case waits the given seconds, then starts the numbered "Loui" sound; numbers outside 1
    /// to 13 do nothing.
    /// </summary>
    private IEnumerator Start_oll_sounds(int nom_call_soun, float time)
    {
        switch (nom_call_soun)
        {
            case 1:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui", 1);
                // Cue 1 schedules cue 2 after the delay that Get_residue_track returns from the
                // sound controller.
                StartCoroutine(Start_oll_sounds(2, Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track()));
                break;
            case 2:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui", 2);
                // Repeats cue 2 every 7 seconds until the coroutine is stopped, for example when
                // this object is destroyed; the loop has no exit, so no break follows it.
                while (true)
                {
                    yield return new WaitForSeconds(7f);
                    Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui", 2);
                }

            case 3:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui", 3);
                break;
            case 4:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui", 4);
                break;
            case 5:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui", 5);
                break;
            case 6:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui", 6);
                break;
            case 7:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui", 7);
                break;
            case 8:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui", 8);
                break;
            case 9:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui", 9);
                break;
            case 10:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui", 10);
                break;
            case 11:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui", 11);
                break;
            case 12:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui", 12);
                break;
            case 13:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui", 13);
                break;
        }
    }
}
