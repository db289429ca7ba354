/*
 * Runs a three-round photo album puzzle: each round shows eight photos, and the player fills eight
 * slots on two facing pages. Start runs the first round. Other code raises count_Added_phot and
 * calls List_Page. When a round's eight slots are full, List_Page either turns the page and, after
 * a delay, has del_Anim_List_Page load the next round, or on the last round has Exit_Scene play
 * the closing sequence and return to the room scene. Status_Queue (0, 1, 2) and count_Added_phot
 * are the shared state that decides which branch runs.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Scene controller; the static Instance lets other scripts reach it without a scene reference.
/// </summary>
public class AlrolioAlbom_Controller : MonoBehaviour
{
    //----------Tris photo ALL_--------
    [SerializeField]
    public GameObject photo1;
    [SerializeField]
    public GameObject photo2;
    [SerializeField]
    public GameObject photo3;
    [SerializeField]
    public GameObject photo4;
    [SerializeField]
    public GameObject photo5;
    [SerializeField]
    public GameObject photo6;
    [SerializeField]
    public GameObject photo7;
    [SerializeField]
    public GameObject photo8;


    [SerializeField]
    public GameObject photoStart;
    //------------------------------------
    [SerializeField]
    public GameObject Sound_Controller;
    /// <summary>
    /// Needs at least 25 sprites: indices 0–7, 8–15 and 16–23 are the three rounds, and 24 is the
    /// sprite every slot's photoFinish child is reset to.
    /// </summary>
    public Sprite[] ALL_photos;//массив всех фото 
    /// <summary>
    /// Needs at least 5 sprites, since index 4 is the highest one used.
    /// </summary>
    public Sprite[] ALL_stickers;//массив всех стикеров 

    //--------------- основной порядок ----------------
    [SerializeField]
    public GameObject photoPlaseR1;
    [SerializeField]
    public GameObject photoPlaseR2;
    [SerializeField]
    public GameObject photoPlaseR3;
    [SerializeField]
    public GameObject photoPlaseR4;

    /// <summary>
    /// Each of the eight slots on both sides needs an Animator and a Collider2D, plus a child named
    /// photoFinish with the slot's number (1–4), or the round setup throws.
    /// </summary>
    [SerializeField]
    public GameObject photoPlaseL1;
    [SerializeField]
    public GameObject photoPlaseL2;
    [SerializeField]
    public GameObject photoPlaseL3;
    [SerializeField]
    public GameObject photoPlaseL4;
    ////-------------------------------------------------


    [SerializeField]
    public GameObject pageTurnContainer;

    [SerializeField]
    public GameObject pageLeft;//сторона1 
    [SerializeField]
    public GameObject pageRight;//сторона2 


    [SerializeField]
    public GameObject stickerRight;//стикер2     
    [SerializeField]
    public GameObject stickerLeft;//стикер1 

    /// <summary>
    /// The two UP stickers belong to the page being turned; they get the next round's stickers
    /// before the turn starts.
    /// </summary>
    [SerializeField]
    public GameObject stickerLeftUP;//стикер1 ВРЕМЕННЫЙ КОГДА ПЕРЕЛИСТЫВАЕМ СТРАНИЦУ
    [SerializeField]
    public GameObject stickerRightUP;//стикер2     ВРЕМЕННЫЙ КОГДА ПЕРЕЛИСТЫВАЕМ СТРАНИЦУ

    /////---------------------------------
    [SerializeField]
    public GameObject finalAnim;

    /// <summary>
    /// Never set by the shown code before Start_Sorting_2, so it starts at 0 for round one;
    /// Start_Sorting_2 sets 1 and Start_Sorting_3 sets 2.
    /// </summary>
    int Status_Queue;//статус по очереди заполнения 

    /// <summary>
    /// Public, so it starts from its serialized value; Start_Sorting_1 does not reset it, while
    /// rounds two and three set it to 0.
    /// </summary>
    public int count_Added_phot;//колл-во фото вставленных в модель 

    public static AlrolioAlbom_Controller Instance { get; private set; }

    public void Awake()
    {
        // If more than one instance runs Awake, the last one to do so is kept.
        Instance = this;
    }

    // Start is called before the first frame update

    void Start()
    {
        // Keeps the device screen from dimming or sleeping while this scene runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;


        // Round one only assigns sprites, because the scene already starts in the state the later
        // rounds have to rebuild.
        Start_Sorting_1();//инициализацию сортировочную запускаем

        /*Загрузка и старт музыки 3 части*/
        Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Alrolio", 3);
    }

    // Update is called once per frame
    void Update()
    {
    }
    //---------------Фаза-1---------------
    void Start_Sorting_1()//Старт выбора фото в первый раз
    {
        // The eight photos get their round's eight sprites in a fixed shuffled order, base+0, +4,
        // +3, +7, +1, +6, +5, +2; rounds two and three repeat it with base 8 and 16, so photo2
        // gets 4, 12 and 20.
        photo1.GetComponent<SpriteRenderer>().sprite = ALL_photos[0];  ////МЕТОДО РАССТАНОВКИ ФОТО В НОВОМ УПОРЯДОЧЕННОМ ПОРЯДКЕ!!
        photo2.GetComponent<SpriteRenderer>().sprite = ALL_photos[4];
        photo3.GetComponent<SpriteRenderer>().sprite = ALL_photos[3];  ////МЕТОДО РАССТАНОВКИ ФОТО В НОВОМ УПОРЯДОЧЕННОМ ПОРЯДКЕ!!
        photo4.GetComponent<SpriteRenderer>().sprite = ALL_photos[7];
        photo5.GetComponent<SpriteRenderer>().sprite = ALL_photos[1];  ////МЕТОДО РАССТАНОВКИ ФОТО В НОВОМ УПОРЯДОЧЕННОМ ПОРЯДКЕ!!
        photo6.GetComponent<SpriteRenderer>().sprite = ALL_photos[6];
        photo7.GetComponent<SpriteRenderer>().sprite = ALL_photos[5];  ////МЕТОДО РАССТАНОВКИ ФОТО В НОВОМ УПОРЯДОЧЕННОМ ПОРЯДКЕ!!
        photo8.GetComponent<SpriteRenderer>().sprite = ALL_photos[2];

    }
    //---------------Фаза-2---------------
    void Start_Sorting_2()//2-й выбор после выбора 8 Фотографий 
    {
        // Turning the slots off and on makes Unity run OnDisable and then OnEnable on their
        // components before the animators are switched off below.
        photoPlaseR1.SetActive(false);
        photoPlaseR2.SetActive(false);
        photoPlaseR3.SetActive(false);
        photoPlaseR4.SetActive(false);

        photoPlaseL1.SetActive(false);
        photoPlaseL2.SetActive(false);
        photoPlaseL3.SetActive(false);
        photoPlaseL4.SetActive(false);

        photoPlaseR1.SetActive(true);
        photoPlaseR2.SetActive(true);
        photoPlaseR3.SetActive(true);
        photoPlaseR4.SetActive(true);

        photoPlaseL1.SetActive(true);
        photoPlaseL2.SetActive(true);
        photoPlaseL3.SetActive(true);
        photoPlaseL4.SetActive(true);

        // With the animators off, the slots stay still until something enables them again.
        photoPlaseR1.GetComponent<Animator>().enabled = false;
        photoPlaseR2.GetComponent<Animator>().enabled = false;
        photoPlaseR3.GetComponent<Animator>().enabled = false;
        photoPlaseR4.GetComponent<Animator>().enabled = false;

        photoPlaseL1.GetComponent<Animator>().enabled = false;
        photoPlaseL2.GetComponent<Animator>().enabled = false;
        photoPlaseL3.GetComponent<Animator>().enabled = false;
        photoPlaseL4.GetComponent<Animator>().enabled = false;

        // Clears the previous round's placed photos by giving every slot's photoFinish child the
        // same sprite, index 24; Transform.Find returns null for a missing child name, and the
        // .gameObject call then throws.
        photoPlaseR1.transform.Find("photoFinish1").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];
        photoPlaseR2.transform.Find("photoFinish2").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];
        photoPlaseR3.transform.Find("photoFinish3").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];
        photoPlaseR4.transform.Find("photoFinish4").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];
        photoPlaseL1.transform.Find("photoFinish1").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];
        photoPlaseL2.transform.Find("photoFinish2").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];
        photoPlaseL3.transform.Find("photoFinish3").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];
        photoPlaseL4.transform.Find("photoFinish4").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];


        // These page stickers match the ones List_Page put on the turning page for this round's
        // transition.
        stickerRight.GetComponent<SpriteRenderer>().sprite = ALL_stickers[4];//стикер 
        stickerLeft.GetComponent<SpriteRenderer>().sprite = ALL_stickers[2];//стикер 

        // The right page is shown again with its rotation reset to zero after the turn animation.
        pageLeft.SetActive(false);
        pageRight.SetActive(true);
        pageRight.transform.rotation = Quaternion.Euler(0, 0, 0);//Верхняя границы страницы возвращение на исходную

        //-------------------
        //массив на 8 фото подставляем 
        photo1.GetComponent<SpriteRenderer>().sprite = ALL_photos[8];
        // Round two's sprites, indices 8–15, in the same order as round one.
        photo2.GetComponent<SpriteRenderer>().sprite = ALL_photos[12];
        photo3.GetComponent<SpriteRenderer>().sprite = ALL_photos[11];
        photo4.GetComponent<SpriteRenderer>().sprite = ALL_photos[15];
        photo5.GetComponent<SpriteRenderer>().sprite = ALL_photos[9];
        photo6.GetComponent<SpriteRenderer>().sprite = ALL_photos[14];
        photo7.GetComponent<SpriteRenderer>().sprite = ALL_photos[13];
        photo8.GetComponent<SpriteRenderer>().sprite = ALL_photos[10];

        // photoStart is turned off here and back on after the photos are set up, so its components
        // are re-enabled from the start.
        photoStart.SetActive(false);//отключение  цветков

        photo1.SetActive(true);//активация фото статусов новых!
        // Every photo goes back to the Default layer at order 6, whatever sorting it had at the
        // end of the previous round.
        photo1.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo1.GetComponent<SpriteRenderer>().sortingOrder = 6;
        photo2.SetActive(true);//активация фото статусов новых!
        photo2.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo2.GetComponent<SpriteRenderer>().sortingOrder = 6;
        photo3.SetActive(true);//активация фото статусов новых!
        photo3.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo3.GetComponent<SpriteRenderer>().sortingOrder = 6;
        photo4.SetActive(true);//активация фото статусов новых!
        photo4.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo4.GetComponent<SpriteRenderer>().sortingOrder = 6;
        photo5.SetActive(true);//активация фото статусов новых!
        photo5.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo5.GetComponent<SpriteRenderer>().sortingOrder = 6;
        photo6.SetActive(true);//активация фото статусов новых!
        photo6.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo6.GetComponent<SpriteRenderer>().sortingOrder = 6;
        photo7.SetActive(true);//активация фото статусов новых!
        photo7.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo7.GetComponent<SpriteRenderer>().sortingOrder = 6;
        photo8.SetActive(true);//активация фото статусов новых!
        photo8.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo8.GetComponent<SpriteRenderer>().sortingOrder = 6;

        // Turning the animator on starts photoStart's animation for the new round.
        photoStart.SetActive(true); //активация кнопки анимации цветков
        photoStart.GetComponent<Animator>().enabled = true;//АНИМИИРОВАНИЕ ЦВЕТОВ 



        // Slot colliders are enabled again so the new round's photos can be placed.
        photoPlaseR1.GetComponent<Collider2D>().enabled = true;
        photoPlaseR2.GetComponent<Collider2D>().enabled = true;
        photoPlaseR3.GetComponent<Collider2D>().enabled = true;
        photoPlaseR4.GetComponent<Collider2D>().enabled = true;

        photoPlaseL1.GetComponent<Collider2D>().enabled = true;
        photoPlaseL2.GetComponent<Collider2D>().enabled = true;
        photoPlaseL3.GetComponent<Collider2D>().enabled = true;
        photoPlaseL4.GetComponent<Collider2D>().enabled = true;

        // Reset to 0 here, which matters when this runs from del_Anim_List_Page: that coroutine's
        // next check needs count_Added_phot == 8 and so cannot also start round three.
        count_Added_phot = 0;//счетчик на 0 ставим 
        // Moves to the second round, so List_Page takes its Status_Queue == 1 branch once eight
        // more photos are in.
        Status_Queue = 1;//статус очереди 
    }
    //---------------Фаза-3---------------
    void Start_Sorting_3()//3-й выбор после завершения 2-го выбора 
    {
        // Same slot, sprite, sticker and page reset as round two; only the stickers and photo
        // indices differ.
        photoPlaseR1.SetActive(false);
        photoPlaseR2.SetActive(false);
        photoPlaseR3.SetActive(false);
        photoPlaseR4.SetActive(false);

        photoPlaseL1.SetActive(false);
        photoPlaseL2.SetActive(false);
        photoPlaseL3.SetActive(false);
        photoPlaseL4.SetActive(false);

        photoPlaseR1.SetActive(true);
        photoPlaseR2.SetActive(true);
        photoPlaseR3.SetActive(true);
        photoPlaseR4.SetActive(true);

        photoPlaseL1.SetActive(true);
        photoPlaseL2.SetActive(true);
        photoPlaseL3.SetActive(true);
        photoPlaseL4.SetActive(true);

        photoPlaseR1.GetComponent<Animator>().enabled = false;
        photoPlaseR2.GetComponent<Animator>().enabled = false;
        photoPlaseR3.GetComponent<Animator>().enabled = false;
        photoPlaseR4.GetComponent<Animator>().enabled = false;

        photoPlaseL1.GetComponent<Animator>().enabled = false;
        photoPlaseL2.GetComponent<Animator>().enabled = false;
        photoPlaseL3.GetComponent<Animator>().enabled = false;
        photoPlaseL4.GetComponent<Animator>().enabled = false;

        photoPlaseR1.transform.Find("photoFinish1").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];
        photoPlaseR2.transform.Find("photoFinish2").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];
        photoPlaseR3.transform.Find("photoFinish3").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];
        photoPlaseR4.transform.Find("photoFinish4").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];
        photoPlaseL1.transform.Find("photoFinish1").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];
        photoPlaseL2.transform.Find("photoFinish2").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];
        photoPlaseL3.transform.Find("photoFinish3").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];
        photoPlaseL4.transform.Find("photoFinish4").gameObject.GetComponent<SpriteRenderer>().sprite = ALL_photos[24];

        // Same sticker indices as stickerRightUP/stickerLeftUP get in List_Page's round-two
        // branch.
        stickerRight.GetComponent<SpriteRenderer>().sprite = ALL_stickers[1];//стикер 
        stickerLeft.GetComponent<SpriteRenderer>().sprite = ALL_stickers[3];//стикер 

        pageLeft.SetActive(false);
        pageRight.SetActive(true);
        pageRight.transform.rotation = Quaternion.Euler(0, 0, 0);//Верхняя границы страницы возвращение на исходную
        //-------------------
        //массив на 8 фото подставляем 
        photo1.GetComponent<SpriteRenderer>().sprite = ALL_photos[16];
        // Round three's sprites, indices 16–23, same order as before.
        photo2.GetComponent<SpriteRenderer>().sprite = ALL_photos[20];
        photo3.GetComponent<SpriteRenderer>().sprite = ALL_photos[19];
        photo4.GetComponent<SpriteRenderer>().sprite = ALL_photos[23];
        photo5.GetComponent<SpriteRenderer>().sprite = ALL_photos[17];
        photo6.GetComponent<SpriteRenderer>().sprite = ALL_photos[22];
        photo7.GetComponent<SpriteRenderer>().sprite = ALL_photos[21];
        photo8.GetComponent<SpriteRenderer>().sprite = ALL_photos[18];

        photoStart.SetActive(false);//отключение  цветков

        photo1.SetActive(true);//активация фото статусов новых!
        photo1.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo1.GetComponent<SpriteRenderer>().sortingOrder = 6;
        photo2.SetActive(true);//активация фото статусов новых!
        photo2.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo2.GetComponent<SpriteRenderer>().sortingOrder = 6;
        photo3.SetActive(true);//активация фото статусов новых!
        photo3.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo3.GetComponent<SpriteRenderer>().sortingOrder = 6;
        photo4.SetActive(true);//активация фото статусов новых!
        photo4.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo4.GetComponent<SpriteRenderer>().sortingOrder = 6;
        photo5.SetActive(true);//активация фото статусов новых!
        photo5.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo5.GetComponent<SpriteRenderer>().sortingOrder = 6;
        photo6.SetActive(true);//активация фото статусов новых!
        photo6.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo6.GetComponent<SpriteRenderer>().sortingOrder = 6;
        photo7.SetActive(true);//активация фото статусов новых!
        photo7.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo7.GetComponent<SpriteRenderer>().sortingOrder = 6;
        photo8.SetActive(true);//активация фото статусов новых!
        photo8.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        photo8.GetComponent<SpriteRenderer>().sortingOrder = 6;

        photoStart.SetActive(true); //активация кнопки анимации цветков
        photoStart.GetComponent<Animator>().enabled = true;//АНИМИИРОВАНИЕ ЦВЕТОВ 

        photoPlaseR1.GetComponent<Collider2D>().enabled = true;
        photoPlaseR2.GetComponent<Collider2D>().enabled = true;
        photoPlaseR3.GetComponent<Collider2D>().enabled = true;
        photoPlaseR4.GetComponent<Collider2D>().enabled = true;

        photoPlaseL1.GetComponent<Collider2D>().enabled = true;
        photoPlaseL2.GetComponent<Collider2D>().enabled = true;
        photoPlaseL3.GetComponent<Collider2D>().enabled = true;
        photoPlaseL4.GetComponent<Collider2D>().enabled = true;

        count_Added_phot = 0;//счетчик на 0 ставим 
        // Final round; the next time List_Page sees eight photos it ends the scene.
        Status_Queue = 2;//статус очереди 
    }


    /// <summary>
    /// Call after each photo placement; nothing happens until count_Added_phot reaches exactly 8.
    /// None of the branches changes the count or Status_Queue right away, so at most one of them
    /// runs per call.
    /// </summary>
    public void List_Page()
    {

        // Round one complete (count 8, status 0): the page turns, and 1.06 s later
        // del_Anim_List_Page loads round two.
        if (count_Added_phot == 8 && Status_Queue == 0)//проверка вставки 8 фото
        {
            // Setting start_list to 1 starts the page turn; del_Anim_List_Page puts it back to 0.
            pageTurnContainer.GetComponent<Animator>().SetInteger("start_list", 1);
            StartCoroutine(del_Anim_List_Page());

            Debug.Log("ЗВУК ПЕРЕИСТОВАНИЯ СТРАНИЦЫ !!!");
            AudioController.PlaySound("hp_change");
            //переход на след фазу 

        }
        // Round two complete: the turning page first gets round three's stickers, then the same
        // page turn and delayed setup follow.
        if (count_Added_phot == 8 && Status_Queue == 1)//проверка вставки 8 фото
        {
            Debug.Log("Готов к АНИМАЦИИ ");
            //выставляем стикеры и перевернуть страницу 



            stickerRightUP.GetComponent<SpriteRenderer>().sprite = ALL_stickers[1];//стикер 
            stickerLeftUP.GetComponent<SpriteRenderer>().sprite = ALL_stickers[3];//стикер 



            pageTurnContainer.GetComponent<Animator>().SetInteger("start_list", 1);
            StartCoroutine(del_Anim_List_Page());

            Debug.Log("ЗВУК ПЕРЕИСТОВАНИЯ СТРАНИЦЫ !!!");
            AudioController.PlaySound("hp_change");


        }

        // Round three complete: no page turn; the completion sound plays and the exit sequence
        // starts.
        if (count_Added_phot == 8 && Status_Queue == 2)//проверка вставки 8 фото
        {
            Debug.Log("ЗАВЕРШИЛ СЦЕНУ !!!");
            //Индикация о последней вставке 
            AudioController.PlaySound("hp_trin");


            Debug.Log("Закончил сцену");

            StartCoroutine(Exit_Scene());

        }

    }

    /// <summary>
    /// Waits for the page turn, then clears start_list and builds the next round, so the new photos
    /// appear only after the turn. With count 8 and status 0 it runs Start_Sorting_2, which sets
    /// count 0 and status 1. That makes the second check below fail in the same run.
    /// </summary>
    IEnumerator del_Anim_List_Page()
    {

        // Fixed wait of 1.06 s before the animator flag is cleared and the round is swapped.
        yield return new WaitForSeconds(1.06f);
        // Going back to 0 means the next round's List_Page sets the parameter from 0 to 1 again.
        pageTurnContainer.GetComponent<Animator>().SetInteger("start_list", 0);

        //подставнока нургных прикрас листов 
        if (count_Added_phot == 8 && Status_Queue == 0)//метод второй лист 
        {
            // Start_Sorting_2 changes both values checked by the next if, so the order of these
            // two checks matters.
            Start_Sorting_2();
            Debug.Log("Зашел в 2");
        }
        if (count_Added_phot == 8 && Status_Queue == 1)//метод третий лист 
        {
            Start_Sorting_3();
            Debug.Log("Зашел в 3");
        }

    }
    /// <summary>
    /// Closing sequence: narration clip 4, a 4 s wait, the final animation, 1 s more, then the
    /// room's status flag is set and the scene is switched.
    /// </summary>
    IEnumerator Exit_Scene() {
        //Голос сказочника 4
        Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Alrolio", 4);
        yield return new WaitForSeconds(4f);

         finalAnim.GetComponent<Animator>().enabled = true;
         yield return new WaitForSeconds(1f);
        // The flag is set before SwitchToScene, so it is already true when the room scene loads.
        Assets.All_Scripts.alrolio_spo.AlrolioRoom_status_scene.Inst.status_Level = true;
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.AlrolioRoom);


    }
    /// <summary>
    /// Leaves for the room scene with a click sound but does not set the status flag that
    /// Exit_Scene sets.
    /// </summary>
    public void Exit_Level()//выход из уровня комната
    {
        ButtonClickSound.Instance.PlaySound();
       SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.AlrolioRoom); 
    }
}
