/*
 * Builds a level-select screen and animates its background. Start first gives twelve background
 * objects staggered first toggles, then fills coordinate tables for an 8-by-12 grid. It clones a
 * button and a number label for each of the 96 cells, then four more buttons on a separate bottom
 * row, so there are 100 in all. Each clone's button component gets its index, and the two
 * templates are then switched off. Each play_okno_N method flips its own object's active state and
 * reschedules itself at a random delay, so the twelve flicker on their own timers.
 */
using UnityEngine;

public class lvmenu_bgnd_class : MonoBehaviour
{
//******
public GameObject button_temp;
public GameObject text_temp;
public float[] Xpos_kletka;  // Массив X-координат центров клеток.
public float[] Ypos_kletka;  // Массив Y-координат центров клеток.
/// <summary>
/// Spacing between neighbouring buttons, used both for the grid and for the extra bottom row.
/// </summary>
private float Sdvig;

// Открывающиеся окошки.
public GameObject okoshko_01;
public GameObject okoshko_02;
public GameObject okoshko_03;
public GameObject okoshko_04;
public GameObject okoshko_05;
public GameObject okoshko_06;
public GameObject okoshko_07;
public GameObject okoshko_08;
public GameObject okoshko_09;
public GameObject okoshko_10;
public GameObject okoshko_11;
public GameObject okoshko_12;








	// Use this for initialization
	void Start()
	{
	   // Запуск мигания всех окошек.
       Invoke ("play_okno_1",  0.5f);
       // First firings range from 0.2 s to 3.0 s so the windows do not all switch together; after
       // that each one keeps rescheduling itself.
       Invoke ("play_okno_2",  1.0f);
       Invoke ("play_okno_3",  1.5f);
       Invoke ("play_okno_4",  0.6f);
       Invoke ("play_okno_5",  0.8f);
       Invoke ("play_okno_6",  1.1f);
       Invoke ("play_okno_7",  0.2f);
       Invoke ("play_okno_8",  3.0f);
       Invoke ("play_okno_9",  2.5f);
       Invoke ("play_okno_10", 2.2f);
       Invoke ("play_okno_11", 1.7f);
       Invoke ("play_okno_12", 2.6f);





    // Определение матрицы координат центров кнопок на сцене.
    Xpos_kletka = new float[100];
    // The grid only fills indices 0 to 95, so entries 96 to 99 keep the default 0.
    Ypos_kletka = new float[100];

    // 8 строчек.
    // Начало - (-4.51; 3.31).
    // Шаг кнопок - 0.82

    Xpos_kletka[0]= -4.51f;
    Ypos_kletka[0]=  3.31f;
    Sdvig = 0.82f;

    int i = 0;
    int j = 0;


    // 96 кнопок выбора уровня.
    for (i = 0; i <= 7; i++)  
    {
      for (j = 0; j <= 11; j++)
      {
         // Index is column plus 12 times row; for example cell 13 is row 1, column 1, at X = -4.51
         // + 0.82 = -3.69 and Y = 3.31 - 0.82 = 2.49.
         Xpos_kletka[(j + 12*i)] = Xpos_kletka[0] + j * Sdvig; 
         Ypos_kletka[(j + 12*i)] = Ypos_kletka[0] - i * Sdvig;
      }
    }

  j = 0;
  GameObject prefabControler_2;

  for (j = 0; j <= 95; j++)
  {
     prefabControler_2 = (GameObject)Instantiate (button_temp);    // Клонируем.
     prefabControler_2.transform.position = new Vector3 (Xpos_kletka[j], Ypos_kletka[j], 185.0f); 
     // The index is set right after cloning, before the clone's own Start runs and uses it to pick
     // its entry in AchievStates.
     prefabControler_2.GetComponent<lvmenu_button_class>().num_button = j;
     prefabControler_2.SetActive(true);                            // Включаем как можно раньше.

     // Добавление текста для номерка кнопки.
     GameObject prefabControler_3 = (GameObject)Instantiate (text_temp);    // Клонируем.
     // The label sits 0.35 above the button centre and one unit lower in z than the button.
     prefabControler_3.transform.position = new Vector3 (Xpos_kletka[j], Ypos_kletka[j] + 0.35f, 184.0f);
     // Labels are 1-based, so button index 0 shows "1" and index 95 shows "96".
     prefabControler_3.GetComponent<TextMesh>().text = (j + 1).ToString(); 
  }

  // Four extra buttons, indices 96 to 99, go in one row starting at X = -1.23 and spaced by Sdvig,
  // for example index 98 at X = -1.23 + 2*0.82 = 0.41.
  for (j = 96; j <= 99; j++)
  {
     prefabControler_2 = (GameObject)Instantiate (button_temp);    // Клонируем.
     prefabControler_2.transform.position = new Vector3 (-1.23f + (j -96)*Sdvig, -3.23f,                     185.0f); 
     prefabControler_2.GetComponent<lvmenu_button_class>().num_button = j;
     prefabControler_2.SetActive(true);                            // Включаем как можно раньше.

     // Добавление текста для номерка кнопки.
     GameObject prefabControler_3 = (GameObject)Instantiate (text_temp);    // Клонируем.
     // The Y lookup reads an entry that is still 0, so the label height works out to 0 - 3.23 +
     // 0.35 = -2.88.
     prefabControler_3.transform.position = new Vector3 (-1.23f + (j -96)*Sdvig, Ypos_kletka[j] + (-3.23f) + 0.35f, 184.0f);
     prefabControler_3.GetComponent<TextMesh>().text = (j + 1).ToString(); 
  }

  // The templates were active while being cloned; they are switched off only after all 100 copies
  // exist, so they do not stay on screen as stray buttons.
  button_temp.SetActive(false);
  text_temp.SetActive(false);

	}






  // Включение окошек.
  void play_okno_1()
  {
       if (okoshko_01.activeSelf)   { okoshko_01.SetActive(false); }
       else                         { okoshko_01.SetActive(true); }
       // The integer overload of Random.Range excludes 6, so the next toggle comes after a whole
       // number of seconds from 0 to 5.
       Invoke ("play_okno_1",   (float)Random.Range (0, 6));
  } 

  void play_okno_2()
  {
       if (okoshko_02.activeSelf)   { okoshko_02.SetActive(false); }
       else                         { okoshko_02.SetActive(true); }
       Invoke ("play_okno_2",   (float)Random.Range (0, 6));
  } 

  void play_okno_3()
  {
       if (okoshko_03.activeSelf)   { okoshko_03.SetActive(false); }
       else                         { okoshko_03.SetActive(true); }
       Invoke ("play_okno_3",   (float)Random.Range (0, 6));
  } 

  void play_okno_4()
  {
       if (okoshko_04.activeSelf)   { okoshko_04.SetActive(false); }
       else                         { okoshko_04.SetActive(true); }
       Invoke ("play_okno_4",   (float)Random.Range (0, 6));
  } 

  void play_okno_5()
  {
       if (okoshko_05.activeSelf)   { okoshko_05.SetActive(false); }
       else                         { okoshko_05.SetActive(true); }
       Invoke ("play_okno_5",   (float)Random.Range (0, 6));
  } 

  void play_okno_6()
  {
       if (okoshko_06.activeSelf)   { okoshko_06.SetActive(false); }
       else                         { okoshko_06.SetActive(true); }
       Invoke ("play_okno_6",   (float)Random.Range (0, 6));
  } 

  void play_okno_7()
  {
       if (okoshko_07.activeSelf)   { okoshko_07.SetActive(false); }
       else                         { okoshko_07.SetActive(true); }
       Invoke ("play_okno_7",   (float)Random.Range (0, 6));
  } 

  void play_okno_8()
  {
       if (okoshko_08.activeSelf)   { okoshko_08.SetActive(false); }
       else                         { okoshko_08.SetActive(true); }
       Invoke ("play_okno_8",   (float)Random.Range (0, 6));
  } 

  void play_okno_9()
  {
       if (okoshko_09.activeSelf)   { okoshko_09.SetActive(false); }
       else                         { okoshko_09.SetActive(true); }
       Invoke ("play_okno_9",   (float)Random.Range (0, 6));
  } 

  void play_okno_10()
  {
       if (okoshko_10.activeSelf)   { okoshko_10.SetActive(false); }
       else                         { okoshko_10.SetActive(true); }
       Invoke ("play_okno_10",   (float)Random.Range (0, 6));
  } 

  void play_okno_11()
  {
       if (okoshko_11.activeSelf)   { okoshko_11.SetActive(false); }
       else                         { okoshko_11.SetActive(true); }
       Invoke ("play_okno_11",   (float)Random.Range (0, 6));
  } 

  void play_okno_12()
  {
       if (okoshko_12.activeSelf)   { okoshko_12.SetActive(false); }
       else                         { okoshko_12.SetActive(true); }
       Invoke ("play_okno_12",   (float)Random.Range (0, 6));
  } 





	// Update is called once per frame
	void Update()
	{}


}
