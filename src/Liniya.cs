using System.Collections;
using System.Collections.Generic;
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Connect-the-dots controller. Progress lives in count_added_points (0..16); each point may link
/// only when the counter equals its index, so points must be joined in order btn0, btn1 ... btn15
/// and back to btn0.
/// </summary>
public class Liniya : MonoBehaviour {

	#region
	[SerializeField] // Кружки (точки для подсоединения линий)
	public GameObject btn0, btn1, btn2, btn3, btn4, btn5, btn6, btn7, btn8, btn9, btn10;
	[SerializeField]
	public GameObject btn11, btn12, btn13, btn14, btn15, one1; // Кружки (точки для подсоединения линий)

	[SerializeField] // Объект хранит компонент звукового пульта
	public GameObject Sound_Controller;

	[SerializeField] // Игровой объект, что активирует остальные объекты включая сцену мини игры
	public GameObject startMiniGame;

	[SerializeField] // Включает эффекты finalEff finalEff  на открывающемся окне
	public GameObject finalEff;

	[SerializeField] //Спрайт выделия
	public GameObject halo_2;

	public Sprite sprite17; //Изменить спрайт объекта btn1
	#endregion

	#region

	//Переменные получения раздражения tap и ссылка на обвект линии
	private RaycastHit2D hit;
	private RaycastHit2D hit1;
	private LineRenderer line;

	#endregion

	#region

	//Переменные состояния кнопок создания линий
	private bool status_btn3_2_1;
	private bool status_btn3_2_2 = true;
	private bool status_btn3_2_3 = true;
	private bool status_btn3_2_4 = true;
	private bool status_btn3_2_5 = true;
	private bool status_btn3_2_6 = true;
	private bool status_btn3_2_7 = true;
	private bool status_btn3_2_8 = true;
	private bool status_btn3_2_0 = true; //Объект кнопки статус которой можно обновлять 
	private bool status_btn10 = true;
	private bool status_btn11 = true;
	private bool status_btn12 = true;
	private bool status_btn13 = true;
	private bool status_btn14 = true;
	private bool status_btn15 = true;
	private bool status_btn16 = true;



	#endregion


	#region

	// Статус выполнения методов

	private bool status_Clicked_Cursor; // Клик по экрану, и проверка на null RaycastHit2D hit, hit1;

	private int count_added_points = 0; // 16 подключения точек

	private bool start_one = true; //Стартовая позиция

	private bool merc = true; //Имитация мерцания

	private bool halo_ON = true; //Включать подсветку выделия

	public bool status_lines_Visible; //Визуализировать прорисованные линии (не завершённые)

	float m_Time_inac = 0; //Переменные метода Время бездействия

	private int plus_1 = 1; //Переменные метода Время бездействия
	private int time_izm = 5; //Переменные метода Время бездействия

	float m_Time_inac1 = 0; //Переменные метода Запуск выделия 

	private bool status_num_2 = true;

	private bool status_scale_obj;

	#endregion





	public static Liniya Instance { get; private set; }

	public void Awake()
	{
		// The last instance to wake up wins; the scene is expected to hold one Liniya.
		Instance = this;
	}

	void Start()
	{
		// Keeps the screen from dimming during slow drawing and the idle hint.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;//Заморочка отключить облубку андроида
		Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 13);
	}

	void Update()
	{
		// ---------------Выполняется при первом прикосновение к экрану
		if (Input.GetMouseButtonDown(0))
		{
			// Остановить таймер бездействия, остановить таймер анимации
			m_Time_inac = Time.time;
			m_Time_inac1 = Time.time;

			//Остановить анимацию и визуализации
			status_scale_obj = false;
			halo_2.SetActive(false); //Деактивировать визуализацию спрайта

			Debug.Log("значение флага  " + status_Clicked_Cursor);
			Debug.Log("значение добавленых строк  " + count_added_points);



			// A raycast with zero direction is a point test: it returns the collider under the
			// touch, or none.
			hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			if (hit.collider != null)
			{
				//Если игровой объект из списков btn...
				switch (hit.collider.gameObject.name)
				{
					// Tapping btn0 does two things. Before the first link it starts line 1 from
					// point 1. After 15 links it closes the figure with a zero-length line at
					// point 16.
					case "btn0":
						//Создать линию
						if (start_one)
						{
							// Set while a drag is in progress so the hint waits 1 s instead of 5;
							// plus_1 is reset to 1 and time_izm to 5 when the finger is lifted.
							plus_1 = 1;
							time_izm = 1;
							// Turns on hold tracking, so the block after the tap switch can join
							// the next point while the finger is still down.
							status_Clicked_Cursor = true;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(1);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Предотвращение - уже нажатых объектов 
							status_btn3_2_1 = true;
						}

						//Ирно анимированный выбор
						if (status_btn16 && count_added_points == 15)
						{
							//Статус кнопки
							status_btn16 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(16);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(16);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Добавляем в счётчик линий
							count_added_points++;

							//Запускаем исчезновение линий
							StartCoroutine(Visible_Sea1());

							AudioController.PlaySound("gp_connect_points_1");
						}
						break;

					case "btn1":

						//Создать линию
						if (status_btn3_2_2 && count_added_points == 1)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(2);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;
						}
						//Разается в принимаем конечный id 
						else if ((status_btn3_2_1 && count_added_points == 0) || status_num_2)
						{
							//Предотвращение - уже нажатых объектов 
							status_btn3_2_1 = false;

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(1);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(1);

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(2);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Активный allow select Hint
							start_one = false;

							//Добавляем в счётчик линий
							count_added_points++;


							// Анимационный объект
							one1.GetComponent<SpriteRenderer>().sprite = sprite17;

							status_num_2 = false;

							AudioController.PlaySound("gp_connect_points_1");
						}
						break;
					case "btn2":

						//Создать линию
						if (status_btn3_2_3 && count_added_points == 2)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(3);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;
						}
						//Разается в принимаем конечный id 
						else if (status_btn3_2_2 && count_added_points == 1)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_2 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(2);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(2);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(3);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;


							//Выключить всплытие объектов
							btn1.gameObject.GetComponent<CircleCollider2D>().enabled = false;


							AudioController.PlaySound("gp_connect_points_1");
						}
						break;

					case "btn3":

						//Создать линию
						if (status_btn3_2_4 && count_added_points == 3)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(4);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;
						}
						//Разается в принимаем конечный id 
						else if (status_btn3_2_3 && count_added_points == 2)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_3 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(3);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(3);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(4);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;

							AudioController.PlaySound("gp_connect_points_1");
						}
						break;

					case "btn4":

						//Создать линию
						if (status_btn3_2_5 && count_added_points == 4)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(5);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;
						}
						//Разается в принимаем конечный id 
						else if (status_btn3_2_4 && count_added_points == 3)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_4 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(4);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(4);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(5);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;

							AudioController.PlaySound("gp_connect_points_1");
						}
						break;

					case "btn5":

						//Создать линию
						if (status_btn3_2_6 && count_added_points == 5)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(6);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;
						}
						//Разается в принимаем конечный id 
						else if (status_btn3_2_5 && count_added_points == 4)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_5 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(5);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(5);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(6);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;

							AudioController.PlaySound("gp_connect_points_1");

						}
						break;

					case "btn6":

						//Создать линию
						if (status_btn3_2_7 && count_added_points == 6)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(7);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;
						}
						//Разается в принимаем конечный id 
						else if (status_btn3_2_6 && count_added_points == 5)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_6 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(6);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(6);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(7);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;

							AudioController.PlaySound("gp_connect_points_1");
						}
						break;
					case "btn7":

						//Создать линию
						if (status_btn3_2_8 && count_added_points == 7)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(8);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;

						}
						//Разается в принимаем конечный id 
						else if (status_btn3_2_7 && count_added_points == 6)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_7 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(7);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(7);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(8);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							AudioController.PlaySound("gp_connect_points_1");
						}
						break;


					case "btn8":

						//Создать линию
						if (status_btn3_2_0 && count_added_points == 8)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(9);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;
						}
						//Разается в принимаем конечный id 
						else if (status_btn3_2_8 && count_added_points == 7)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_8 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(8);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(8);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(9);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;

							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn9":

						//Создать линию
						if (status_btn10 && count_added_points == 9)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(10);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;

						}
						//Разается в принимаем конечный id 
						else if (status_btn3_2_0 && count_added_points == 8)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_0 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(9);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(9);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(10);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn10":

						//Создать линию
						if (status_btn11 && count_added_points == 10)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(11);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;
						}
						//Разается в принимаем конечный id 
						else if (status_btn10 && count_added_points == 9)
						{
							//Предотвращение - уже нажатых объектов
							status_btn10 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(10);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(10);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(11);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;

							AudioController.PlaySound("gp_connect_points_1");

						}
						break;

					case "btn11":

						//Создать линию
						if (status_btn12 && count_added_points == 11)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(12);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;
						}
						//Разается в принимаем конечный id 
						else if (status_btn11 && count_added_points == 10)
						{
							//Предотвращение - уже нажатых объектов
							status_btn11 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(11);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(11);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(12);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;

							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn12":

						//Создать линию
						if (status_btn13 && count_added_points == 12)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(13);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;
						}
						//Разается в принимаем конечный id 
						else if (status_btn12 && count_added_points == 11)
						{
							//Предотвращение - уже нажатых объектов
							status_btn12 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(12);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(12);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(13);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							AudioController.PlaySound("gp_connect_points_1");
						}
						break;
					case "btn13":

						//Создать линию
						if (status_btn14 && count_added_points == 13)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(14);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;
						}
						//Разается в принимаем конечный id 
						else if (status_btn13 && count_added_points == 12)
						{
							//Предотвращение - уже нажатых объектов
							status_btn13 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(13);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(13);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(14);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn14":

						//Создать линию
						if (status_btn15 && count_added_points == 14)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(15);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;

						}
						//Разается в принимаем конечный id 
						else if (status_btn14 && count_added_points == 13)
						{
							//Предотвращение - уже нажатых объектов
							status_btn14 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(14);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(14);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(15);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn15":

						//Создать линию
						if (status_btn16 && count_added_points == 15)
						{
							plus_1 = 1;
							time_izm = 1;
							status_Clicked_Cursor = true;

							DrawLine_PaintDed.Instance.createLine();

							DrawLine_PaintDed.Instance.Start_Point(16);

							DrawLine_PaintDed.Instance.status_Update_set_point = true;
						}
						//Разается в принимаем конечный id 
						else if (status_btn15 && count_added_points == 14)
						{
							//Предотвращение - уже нажатых объектов
							status_btn15 = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(15);

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(15);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(16);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;

							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
				}
			}
		}

		// ---------------Выполняется при удержание касания к экрану
		if (status_Clicked_Cursor)
		{
			///Получить игровой объект на который клинул пользователь
			hit1 = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			// The raycast runs every frame while the finger is held. Each per-point flag is
			// cleared when its link is made, so holding over the same point does not count it
			// twice.
			if (hit1.collider != null)
			{
				//Если игровой объект из списков btn...
				switch (hit1.collider.gameObject.name)
				{

					case "btn1":

						//Присоединение линий 
						if (status_btn3_2_1 && (count_added_points == 0)) // если уже кликнутые неактивны
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_1 = false;

							Debug.Log(" достиг 2ро кнопки");

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(1);

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(2);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Активный allow select Hint
							start_one = false;

							//Добавляем в счётчик линий
							count_added_points++;

							// Анимационный объект
							one1.GetComponent<SpriteRenderer>().sprite = sprite17;

							halo_2.SetActive(false);

							AudioController.PlaySound("gp_connect_points_1");
						}
						break;
					case "btn2":

						//Присоединение линий 
						if (status_btn3_2_2 && count_added_points == 1)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_2 = false;


							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(2);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(3);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;


							//Выключить всплытие объектов
							btn1.gameObject.GetComponent<CircleCollider2D>().enabled = false;

							halo_2.SetActive(false);

							AudioController.PlaySound("gp_connect_points_1");
						}
						break;
					case "btn3":

						//Присоединение линий 
						if (status_btn3_2_3 && count_added_points == 2)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_3 = false;


							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(3);


							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(4);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							halo_2.SetActive(false);
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn4":

						//Присоединение линий 
						if (status_btn3_2_4 && count_added_points == 3)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_4 = false;


							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(4);


							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(5);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							halo_2.SetActive(false);
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn5":

						//Присоединение линий 
						if (status_btn3_2_5 && count_added_points == 4)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_5 = false;


							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(5);


							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(6);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							halo_2.SetActive(false);
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;

					case "btn6":

						//Присоединение линий 
						if (status_btn3_2_6 && count_added_points == 5)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_6 = false;


							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(6);


							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(7);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							halo_2.SetActive(false);
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn7":

						//Присоединение линий 
						if (status_btn3_2_7 && count_added_points == 6)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_7 = false;


							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(7);


							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(8);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							halo_2.SetActive(false);
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;

					case "btn8":

						//Присоединение линий 
						if (status_btn3_2_8 && count_added_points == 7)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_8 = false;


							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(8);


							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(9);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							halo_2.SetActive(false);
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn9":

						//Присоединение линий 
						if (status_btn3_2_0 && count_added_points == 8)
						{
							//Предотвращение - уже нажатых объектов
							status_btn3_2_0 = false;


							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(9);


							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(10);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							halo_2.SetActive(false);
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn10":

						//Присоединение линий 
						if (status_btn10 && count_added_points == 9)
						{
							//Предотвращение - уже нажатых объектов
							status_btn10 = false;


							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(10);


							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(11);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							halo_2.SetActive(false);
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn11":

						//Присоединение линий 
						if (status_btn11 && count_added_points == 10)
						{
							//Предотвращение - уже нажатых объектов
							status_btn11 = false;


							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(11);


							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(12);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							halo_2.SetActive(false);
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn12":

						//Присоединение линий 
						if (status_btn12 && count_added_points == 11)
						{
							//Предотвращение - уже нажатых объектов
							status_btn12 = false;


							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(12);


							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(13);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							halo_2.SetActive(false);
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn13":

						//Присоединение линий 
						if (status_btn13 && count_added_points == 12)
						{
							//Предотвращение - уже нажатых объектов
							status_btn13 = false;


							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(13);


							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(14);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							halo_2.SetActive(false);
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn14":

						//Присоединение линий 
						if (status_btn14 && count_added_points == 13)
						{
							//Предотвращение - уже нажатых объектов
							status_btn14 = false;


							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(14);


							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(15);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							halo_2.SetActive(false);
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					case "btn15":

						//Присоединение линий 
						if (status_btn15 && count_added_points == 14)
						{
							//Предотвращение - уже нажатых объектов
							status_btn15 = false;


							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(15);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Создаём линию
							DrawLine_PaintDed.Instance.createLine();

							//Принимаем id с которой начинаем
							DrawLine_PaintDed.Instance.Start_Point(16);

							//Обновлять линию установленной графики
							DrawLine_PaintDed.Instance.status_Update_set_point = true;

							//Добавляем в счётчик линий
							count_added_points++;
							halo_2.SetActive(false);
							AudioController.PlaySound("gp_connect_points_1");

						}
						break;
					// Closing the figure by dragging onto btn0 needs count_added_points == 15; the
					// counter then reaches 16 and the disappear-and-reward coroutine starts once,
					// since status_btn16 is cleared first.
					case "btn0":


						//Ирно анимированный выбор
						if (status_btn16 && count_added_points == 15)
						{
							//Статус кнопки
							status_btn16 = false;

							//Разается в принимаем конечный id 
							DrawLine_PaintDed.Instance.Point_End(16);

							//Статус обновления линии
							DrawLine_PaintDed.Instance.status_Update_set_point = false;

							//Добавляем в счётчик линий
							count_added_points++;

							//Запускаем исчезновение линий
							StartCoroutine(Visible_Sea1());

							AudioController.PlaySound("gp_connect_points_1");
						}
						break;
				}
			}
		}

		// ------------Выполняется при отжатии от экрана
		if (Input.GetMouseButtonUp(0))
		{
			// Releasing ends the drag. Any partial line is cleared below, and the timers restart
			// so the hint comes back after 5 s.
			status_Clicked_Cursor = false;

			// Once all 16 links are made the blinking hint is switched off for good, because merc
			// is never set back to true.
			if (count_added_points == 16)
			{
				merc = false;
			}

			//Вернуть плюс один, в исходное положение
			plus_1 = 1;

			//Вернуть значение на прежнее
			time_izm = 5;

			// Остановить таймер бездействия, остановить таймер анимации
			m_Time_inac = Time.time;
			m_Time_inac1 = Time.time;

			//Остановить анимацию и визуализации
			status_scale_obj = false;
			halo_2.SetActive(false); //Деактивировать визуализацию спрайта

			// A press that started a line but never reached the next point leaves an unfinished
			// line; it is removed here by the name "Line" + currLines, so this depends on
			// DrawLine_PaintDed naming its lines that way.
			if (status_lines_Visible) //Удаляем последний не завершённый объект линии
			{
				//Статус обновления линии
				DrawLine_PaintDed.Instance.status_Update_set_point = false;

				status_lines_Visible = false;

				// Destroy removes the object at the end of the frame, so the line name still
				// resolves in the same frame.
				DestroyObject(GameObject.Find("Line" + DrawLine_PaintDed.Instance.currLines));
			}
		}


		//Подосказка Если пользователь не нажимает на экран то запускается
		If_inactivity();

		//спрайт анимирует существование
		if (status_scale_obj)
		{
			Start_Scale_GameObject();
		}
	}

	// Визуализировать исчезновение всех линий
	private IEnumerator Visible_Sea1()
	{
		//залипать на 1 сек
		yield return new WaitForSeconds(1);

		//Удаляем визуально все нарисованные линии
		DestroyObject(GameObject.Find("Line0"));
		DestroyObject(GameObject.Find("Line1"));
		DestroyObject(GameObject.Find("Line2"));
		DestroyObject(GameObject.Find("Line3"));
		DestroyObject(GameObject.Find("Line4"));
		DestroyObject(GameObject.Find("Line5"));
		DestroyObject(GameObject.Find("Line6"));
		DestroyObject(GameObject.Find("Line7"));
		DestroyObject(GameObject.Find("Line8"));
		DestroyObject(GameObject.Find("Line9"));
		DestroyObject(GameObject.Find("Line10"));
		DestroyObject(GameObject.Find("Line11"));
		DestroyObject(GameObject.Find("Line12"));
		DestroyObject(GameObject.Find("Line13"));
		DestroyObject(GameObject.Find("Line14"));
		DestroyObject(GameObject.Find("Line15"));

		//Отключить видимость игровых объектов активных кнопок
		btn0.SetActive(false);
		btn1.SetActive(false);
		btn2.SetActive(false);
		btn3.SetActive(false);
		btn4.SetActive(false);
		btn5.SetActive(false);
		btn6.SetActive(false);
		btn7.SetActive(false);
		btn8.SetActive(false);
		btn9.SetActive(false);
		btn10.SetActive(false);

		btn11.SetActive(false);
		btn12.SetActive(false);
		btn13.SetActive(false);
		btn14.SetActive(false);
		btn15.SetActive(false);

		//Запуск мини игры
		startMiniGame.SetActive(true);

		//Включить эффект мини игры
		finalEff.SetActive(true);

		Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 14);

		// Waits for whatever is left of the reward track before leaving, so the sound is not cut
		// off by the scene change.
		yield return new WaitForSeconds(Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track());

		//Сменить статус пройденного уровня и перейти к следующей сцене
		DedushkaRoom_StatusScene.Inst.status_Level = 2;
		SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.dedushkaRoom, SceneLoader.TransitionMethod.Default, unloadAfterDelay: -1);
	}


	/// <summary>
	/// Leaves without finishing. The level status is not changed, unlike the path that completes
	/// the figure.
	/// </summary>
	public void Exit_Level()
	{
		ButtonClickSound.Instance.PlaySound();
		SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.dedushkaRoom, SceneLoader.TransitionMethod.Default, unloadAfterDelay: -1);
	}



	//Бездеятельность
	private void If_inactivity()
	{
		//Если выполнилось условие что время не прикосновения близко 
		if (m_Time_inac + time_izm < Time.time)
		{
			m_Time_inac = Time.time;
			status_scale_obj = true;

			//Визуализировать подскзку куда подключать линию
			switch (count_added_points + plus_1)
			{
				case 0:
					halo_2.transform.position = btn0.transform.position;
					break;
				case 1:
					halo_2.transform.position = btn1.transform.position;
					break;
				case 2:
					halo_2.transform.position = btn2.transform.position;
					break;
				case 3:
					halo_2.transform.position = btn3.transform.position;
					break;
				case 4:
					halo_2.transform.position = btn4.transform.position;
					break;
				case 5:
					halo_2.transform.position = btn5.transform.position;
					break;
				case 6:
					halo_2.transform.position = btn6.transform.position;
					break;
				case 7:
					halo_2.transform.position = btn7.transform.position;
					break;
				case 8:
					halo_2.transform.position = btn8.transform.position;
					break;
				case 9:
					halo_2.transform.position = btn9.transform.position;
					break;
				case 10:
					halo_2.transform.position = btn10.transform.position;
					break;
				case 11:
					halo_2.transform.position = btn11.transform.position;
					break;
				case 12:
					halo_2.transform.position = btn12.transform.position;
					break;
				case 13:
					halo_2.transform.position = btn13.transform.position;
					break;
				case 14:
					halo_2.transform.position = btn14.transform.position;
					break;
				case 15:
					halo_2.transform.position = btn15.transform.position;
					break;
				case 16:
					halo_2.transform.position = btn0.transform.position;
					break;
			}
		}
	}

	/// <summary>
	/// Runs each frame while status_scale_obj is set. It only blinks the halo; the halo's position
	/// is set in If_inactivity.
	/// </summary>
	private void Start_Scale_GameObject()
	{
		// Toggles the halo every 0.2 s, which gives the blink. Each toggle turns it on or off in
		// turn, so one full on/off cycle takes 0.4 s.
		if (m_Time_inac1 + 0.2f < Time.time && merc)
		{
			//Если изменить статус внутреннего флага на значение false 
			m_Time_inac1 = Time.time;

			//если активный статус нужно визуализировать образец
			if (halo_ON)
			{
				if (halo_2 != null)
				{
					halo_2.SetActive(true);
				}
				halo_ON = false;
			}
			// Если не активный статус то нужно затушить обьект
			else
			{
				if (halo_2 != null)
				{
					halo_2.SetActive(false);
				}
				halo_ON = true;
			}
		}
	}
}
