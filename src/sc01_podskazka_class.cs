/*
 * Finds and shows a placement hint for the current piece on a board of 196 cells, with 14 cells
 * per row, whose contents and coordinates come from sc01_control_class. find_podskazka maps
 * Pcntr.detal_type to a colour code and to one of ten hint objects. It then scans the cells for an
 * anchor and asks analis_processing, which routes to one analiz_figure_* method, whether the piece
 * fits in cells holding 0 that touch that anchor. The analysers take the anchor from the field i
 * and answer through the fields flag, Xpos, Ypos and f_povorot, so find_podskazka resets flag
 * before a scan and f_povorot before each analysis. Start must run first so Pcntr is set, and
 * ubrat_podskazku moves the current hint away.
 */
using UnityEngine;

public class sc01_podskazka_class : MonoBehaviour
{
    /// <summary>
    /// Assigned once in Start from ObjCtrlMinigame. Every board read below (Buf_Index, Xpos_kletka,
    /// Ypos_kletka, Sdvig, detal_type) goes through it, so calling find_podskazka or any analyser
    /// before Start has run fails with a null reference.
    /// </summary>
    sc01_control_class Pcntr;//ОБРАЩЕНИЕ К ВНЕШНЕМУ СКРИПТУ
    /// <summary>
    /// Scene object that must carry an sc01_control_class component; Start fetches it with
    /// GetComponent and uses the result without checking it.
    /// </summary>
    public GameObject ObjCtrlMinigame;
    /// <summary>
    /// Colour code from 1 to 5 that find_podskazka derives from detal_type. In the first scan a
    /// cell counts as an anchor only when its Buf_Index value equals this code. For a detal_type
    /// outside 1 to 27 the code keeps its previous value, which is 0 before the first call.
    /// </summary>
    int color_detal;
    //Обявляем переменные
    int flag;
    /// <summary>
    /// Shared cursor. find_podskazka sets it to the anchor cell, and each analiz_figure_* method
    /// reads it instead of taking a parameter. With 14 cells per row, i % 14 is the column c and i
    /// / 14 the row r, so i - 14 and i + 14 are the same column in the previous and next row. The
    /// field flag just above is the matching result: it is 0 before a scan and set to 1 by the
    /// first analyser branch that fits.
    /// </summary>
    int i; //Целочисленная переменная для индекса клетки
    /// <summary>
    /// Output of the analysers: the X and Y the hint is moved to. They are read from Xpos_kletka
    /// and Ypos_kletka of a chosen cell. Where the piece spans an even number of cells along an
    /// axis, that axis is shifted by half of Sdvig.
    /// </summary>
    float Xpos, Ypos;//x y координаты для подсказ
    /// <summary>
    /// Quarter-turn count for the hint. The analysers leave it at 0 or set it to 1, -1, -2 or -3,
    /// and find_podskazka turns it into f_povorot * 90 degrees about Z, so -3 gives -270 degrees.
    /// </summary>
    int f_povorot;
    //Присваиваем объекты
    public GameObject figura_help_01;
    public GameObject figura_help_02;
    public GameObject figura_help_03;
    public GameObject figura_help_04;
    public GameObject figura_help_05;
    public GameObject figura_help_06;
    public GameObject figura_help_07;
    public GameObject figura_help_08;
    public GameObject figura_help_09;
    public GameObject figura_help_10;
    /// <summary>
    /// The hint object currently in use. Start points it at figura_help_01 so ubrat_podskazku has a
    /// target before any search. find_podskazka switches it per piece type and does not clear it
    /// when no spot is found.
    /// </summary>
    GameObject detal_podskaska;

    // Use this for initialization
    void Start()
    {
      // Fetches the controller component once; every later method reads the board through this
      // reference.
      Pcntr = ObjCtrlMinigame.GetComponent<sc01_control_class>();//назначаем переменной весь класс remote
      i = 0;
      //РИЕМ ОБЪЕКТЫ
      detal_podskaska = figura_help_01;
      // Each of the ten hint objects gets the same QueuePulseSprite call with identical arguments,
      // so they all share one pulse setup. A hint object added later would need its own call here.
      ManagerPackOperation.QueuePulseSprite(figura_help_01, 1, 1, 1, 0.3f, false, true, 1.0f);
      ManagerPackOperation.QueuePulseSprite(figura_help_02, 1, 1, 1, 0.3f, false, true, 1.0f);
      ManagerPackOperation.QueuePulseSprite(figura_help_03, 1, 1, 1, 0.3f, false, true, 1.0f);
      ManagerPackOperation.QueuePulseSprite(figura_help_04, 1, 1, 1, 0.3f, false, true, 1.0f);
      ManagerPackOperation.QueuePulseSprite(figura_help_05, 1, 1, 1, 0.3f, false, true, 1.0f);
      ManagerPackOperation.QueuePulseSprite(figura_help_06, 1, 1, 1, 0.3f, false, true, 1.0f);
      ManagerPackOperation.QueuePulseSprite(figura_help_07, 1, 1, 1, 0.3f, false, true, 1.0f);
      ManagerPackOperation.QueuePulseSprite(figura_help_08, 1, 1, 1, 0.3f, false, true, 1.0f);
      ManagerPackOperation.QueuePulseSprite(figura_help_09, 1, 1, 1, 0.3f, false, true, 1.0f);
      ManagerPackOperation.QueuePulseSprite(figura_help_10, 1, 1, 1, 0.3f, false, true, 1.0f);
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Entry point for a hint request. It reads the piece type from Pcntr, picks the colour code
    /// and hint object, then runs up to two scans. It returns nothing and reports only by moving,
    /// rotating and activating detal_podskaska. When neither scan finds room, the hint object is
    /// left as it was.
    /// </summary>
    public void find_podskazka()
    {
      // Colour code per piece type. Types share colours across shape groups: 1-2 and 23-26 give 1,
      // 3-4 and 7-10 give 2, 5-6 and 11-12 give 3, 13-16 and 21-22 give 4, and 17-20 and 27 give
      // 5. For example, detal_type 9 gives 2, so only cells holding 2 are tried as anchors in the
      // first scan.
      switch (Pcntr.detal_type)//опредеоем цвет детали
      {
        case 1:
          color_detal = 1;
          break;
        case 2:
          color_detal = 1;
          break;
        case 3:
          color_detal = 2;
          break;
        case 4:
          color_detal = 2;
          break;
        case 5:
          color_detal = 3;
          break;
        case 6:
          color_detal = 3;
          break;
        case 7:
          color_detal = 2;
          break;
        case 8:
          color_detal = 2;
          break;
        case 9:
          color_detal = 2;
          break;
        case 10:
          color_detal = 2;
          break;
        case 11:
          color_detal = 3;
          break;
        case 12:
          color_detal = 3;
          break;
        case 13:
          color_detal = 4;
          break;
        case 14:
          color_detal = 4;
          break;
        case 15:
          color_detal = 4;
          break;
        case 16:
          color_detal = 4;
          break;
        case 17:
          color_detal = 5;
          break;
        case 18:
          color_detal = 5;
          break;
        case 19:
          color_detal = 5;
          break;
        case 20:
          color_detal = 5;
          break;
        case 21:
          color_detal = 4;
          break;
        case 22:
          color_detal = 4;
          break;
        case 23:
          color_detal = 1;
          break;
        case 24:
          color_detal = 1;
          break;
        case 25:
          color_detal = 1;
          break;
        case 26:
          color_detal = 1;
          break;
        case 27:
          color_detal = 5;
          break;
      }
      // Hint object per piece type, in the same ten groups that analis_processing routes to one
      // analyser each: 1-2 use figura_help_01, 3-4 use 02, 5-6 use 03, 7-10 use 04, 11-12 use 05,
      // 13-16 use 06, 17-20 use 07, 21-22 use 08, 23-26 use 09 and 27 uses 10. An unknown type
      // leaves the previous object selected.
      switch (Pcntr.detal_type)//назначаем нужный объект
      {
        case 1:
          detal_podskaska = figura_help_01;
          break;
        case 2:
          detal_podskaska = figura_help_01;
          break;
        case 3:
          detal_podskaska = figura_help_02;
          break;
        case 4:
          detal_podskaska = figura_help_02;
          break;
        case 5:
          detal_podskaska = figura_help_03;
          break;
        case 6:
          detal_podskaska = figura_help_03;
          break;
        case 7:
          detal_podskaska = figura_help_04;
          break;
        case 8:
          detal_podskaska = figura_help_04;
          break;
        case 9:
          detal_podskaska = figura_help_04;
          break;
        case 10:
          detal_podskaska = figura_help_04;
          break;
        case 11:
          detal_podskaska = figura_help_05;
          break;
        case 12:
          detal_podskaska = figura_help_05;
          break;
        case 13:
          detal_podskaska = figura_help_06;
          break;
        case 14:
          detal_podskaska = figura_help_06;
          break;
        case 15:
          detal_podskaska = figura_help_06;
          break;
        case 16:
          detal_podskaska = figura_help_06;
          break;
        case 17:
          detal_podskaska = figura_help_07;
          break;
        case 18:
          detal_podskaska = figura_help_07;
          break;
        case 19:
          detal_podskaska = figura_help_07;
          break;
        case 20:
          detal_podskaska = figura_help_07;
          break;
        case 21:
          detal_podskaska = figura_help_08;
          break;
        case 22:
          detal_podskaska = figura_help_08;
          break;
        case 23:
          detal_podskaska = figura_help_09;
          break;
        case 24:
          detal_podskaska = figura_help_09;
          break;
        case 25:
          detal_podskaska = figura_help_09;
          break;
        case 26:
          detal_podskaska = figura_help_09;
          break;
        case 27:
          detal_podskaska = figura_help_10;
          break;
      }


      // Both are reset here. flag ends the scan and the analysers only ever set it to 1, and i is
      // the shared cursor, which still holds its value from the previous call.
      flag = 0;//установка флага
      i = 0;
      // First pass over cells 0 to 195 in index order, so the lowest-index anchor with room wins.
      // Within one anchor, the analyser's branch order decides which placement is shown.
      while (i <= 195 && flag == 0)//перебор клеток игрового поля
      {
        // The anchor itself is never part of the piece's room, because every analyser branch
        // requires 0 in each cell the piece would cover.
        if (Pcntr.Buf_Index[i] == color_detal)//если цвет клетки соответствует цвету детали
        {
          // Cleared before each analysis because branches for the unturned placement do not assign
          // f_povorot. Without this, a value left from an earlier anchor in the same scan would
          // turn the hint.
          f_povorot = 0;
          // Routing uses detal_type, not color_detal, so the shape tested matches the piece even
          // where several shapes share one colour.
          analis_processing(Pcntr.detal_type);//вызвать анализ
          if (flag == 1)//если найдено
          {
            // Logs the anchor index, not the hint position.
            Debug.Log(i);
            // Z is fixed at 185 for every placement; only X and Y come from the analyser.
            detal_podskaska.transform.position = new Vector3(Xpos, Ypos, 185f);//разместить подсказку
            // For example, f_povorot -1 gives Euler(0, 0, -90), and 0 leaves the hint unturned.
            detal_podskaska.transform.rotation = Quaternion.Euler(0, 0, f_povorot * 90);
            // The hint is activated here and never deactivated in this class; ubrat_podskazku only
            // moves it.
            detal_podskaska.SetActive(true);
          }
        }
        // Runs even after a hit, so the loop stops with i one past the anchor; the return below
        // follows before i is read again.
        i++;
      }
      //когда нет подходящих клеток
      if (flag == 1) { return; }//если разместили подсказку выходим
      // Starts at 195 and drops by one for each cell holding 10, so those cells are left out of
      // the area. For example, with 20 such cells the area is 175, and the second pass needs a
      // count above 87.5, which means at least 88 cells holding neither 0 nor 10.
      float Kol_ploshad_gameflag = 195;//плоащадь игрового поля
      // Counts cells holding neither 0 nor 10. Because it is a float, the ratio below uses real
      // division rather than integer division.
      float Kol_build_hide = 0;
      i = 0;
      //подсчитаем пустующие клетки и не пустующие чтобы определить процент заполнения
      while (i <= 195)
      {
        if (Pcntr.Buf_Index[i] == 10) { Kol_ploshad_gameflag--; }//если клетки закрашены серым цветом то их на игровом поле и не учитываем
        if (Pcntr.Buf_Index[i] != 10 && Pcntr.Buf_Index[i] != 0) { Kol_build_hide++; }
        i++;
      }
      // The counting loop left i at 196, so it is reset before the optional second pass.
      i = 0;
      // The second pass runs only on a board more than half filled. In it, any cell holding
      // neither 0 nor 10 becomes an anchor whatever its colour, so the hint may be placed beside
      // cells of another colour.
      if (Kol_build_hide / Kol_ploshad_gameflag > 0.5f)//если поле заполнено больше чем на половину
      {
        // flag is still 0 from the first pass, so this loop runs until a fit is found or i passes
        // 195.
        while (i <= 195 && flag == 0)
        {
          if (Pcntr.Buf_Index[i] != 0 && Pcntr.Buf_Index[i] != 10)//всткакой цвет кроме зеленого
          {
            f_povorot = 0;
            // Same steps per anchor as in the first pass: reset f_povorot, analyse, and on a hit
            // place, turn and activate the hint at Z 185.
            analis_processing(Pcntr.detal_type);
            if (flag == 1)
            {
              Debug.Log(i);
              detal_podskaska.transform.position = new Vector3(Xpos, Ypos, 185f);//разместить подсказку
              detal_podskaska.transform.rotation = Quaternion.Euler(0, 0, f_povorot * 90);
              detal_podskaska.SetActive(true);
            }
          }
          i++;
        }
      }
      if (flag == 0)//если указатель не размещен
      {
      }

    }
    /// <summary>
    /// Moves the current hint to the fixed point (8.31, -1.02, 185) rather than deactivating it, so
    /// the hint stays active and keeps its last rotation. It acts on whichever object
    /// detal_podskaska holds, which is figura_help_01 before the first search.
    /// </summary>
    public void ubrat_podskazku()
    {
      detal_podskaska.transform.position = new Vector3(8.31f, -1.02f, 185);

    }
    /*------МЕТОД АНАЛИЗА ИГРОВОГО ПОЛЯ И РАЗМЕЩЕНИЯ ФИГУРЫ---------*/
    void analis_processing(int num)
    {
      // Routes a piece type to the analyser for its shape, using the same ten groups as the
      // hint-object switch in find_podskazka, so the two switches have to change together. A type
      // outside 1 to 27 matches no case, so flag stays 0 and this anchor yields no hint.
      switch (num)
      {
        case 1:
          analiz_figure_1();
          break;
        case 2:
          analiz_figure_1();
          break;
        case 3:
          analiz_figure_2();
          break;
        case 4:
          analiz_figure_2();
          break;
        case 5:
          analiz_figure_5_6();
          break;
        case 6:
          analiz_figure_5_6();
          break;
        case 7:
          analiz_figure_7_10();
          break;
        case 8:
          analiz_figure_7_10();
          break;
        case 9:
          analiz_figure_7_10();
          break;
        case 10:
          analiz_figure_7_10();
          break;
        case 11:
          analiz_figure_11_12();
          break;
        case 12:
          analiz_figure_11_12();
          break;
        case 13:
          analiz_figure_13_16();
          break;
        case 14:
          analiz_figure_13_16();
          break;
        case 15:
          analiz_figure_13_16();
          break;
        case 16:
          analiz_figure_13_16();
          break;
        case 17:
          analiz_figure_17_20();
          break;
        case 18:
          analiz_figure_17_20();
          break;
        case 19:
          analiz_figure_17_20();
          break;
        case 20:
          analiz_figure_17_20();
          break;
        case 21:
          analiz_figure_21_22();
          break;
        case 22:
          analiz_figure_21_22();
          break;
        case 23:
          analiz_figure_23_26();
          break;
        case 24:
          analiz_figure_23_26();
          break;
        case 25:
          analiz_figure_23_26();
          break;
        case 26:
          analiz_figure_23_26();
          break;
        case 27:
          analiz_figure_27();
          break;
      }
    }
    /*-------МЕТОДЫ ФИКСАЦИИ МЕСТА ДЛЯ ПОСТАНОВКИ ФИГУРЫ ПО ТИПУ ФИГУРЫ----------------*/
    void analiz_figure_1()
    {
      // Straight four-cell piece, types 1 and 2. The twenty branches cover each horizontal
      // (f_povorot 0) and vertical (f_povorot 1) position of the bar that shares an edge with the
      // anchor, and only cells holding 0 count as room. The guards keep every offset inside the
      // array and the intended row: i % 14 > 3 means column 4 or later, so i - 4 stays in the
      // anchor's row. For example, anchor 33 (row 2, column 5) tests cells 29 to 32, and X is
      // offset by half of Sdvig from cell 31 because a run of four has no middle cell.
      if (i % 14 > 3 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 3] == 0 && Pcntr.Buf_Index[i - 4] == 0)
      {
        {
          flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 2)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[i];
        }
      }
      else
      if (i % 14 > 2 && i > 13 && Pcntr.Buf_Index[i - 1 - 14] == 0 && Pcntr.Buf_Index[i - 2 - 14] == 0 && Pcntr.Buf_Index[i - 3 - 14] == 0 && Pcntr.Buf_Index[i - 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else
      if (i % 14 > 2 && i < 182 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i - 2 + 14] == 0 && Pcntr.Buf_Index[i - 3 + 14] == 0 && Pcntr.Buf_Index[i + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else
      if (i % 14 > 1 && i % 14 < 13 && i > 13 && Pcntr.Buf_Index[i - 1 - 14] == 0 && Pcntr.Buf_Index[i - 2 - 14] == 0 && Pcntr.Buf_Index[i + 1 - 14] == 0 && Pcntr.Buf_Index[i - 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else
      if (i % 14 > 1 && i % 14 < 13 && i < 182 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i - 2 + 14] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else
      if (i % 14 > 0 && i % 14 < 12 && i > 13 && Pcntr.Buf_Index[i - 1 - 14] == 0 && Pcntr.Buf_Index[i + 2 - 14] == 0 && Pcntr.Buf_Index[i + 1 - 14] == 0 && Pcntr.Buf_Index[i - 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else
      if (i % 14 > 0 && i % 14 < 12 && i < 182 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i + 2 + 14] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else
      if (i % 14 < 11 && i > 13 && Pcntr.Buf_Index[i + 3 - 14] == 0 && Pcntr.Buf_Index[i + 2 - 14] == 0 && Pcntr.Buf_Index[i + 1 - 14] == 0 && Pcntr.Buf_Index[i - 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else
      if (i % 14 < 11 && i < 182 && Pcntr.Buf_Index[i + 3 + 14] == 0 && Pcntr.Buf_Index[i + 2 + 14] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else
      if (i % 14 < 10 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 3] == 0 && Pcntr.Buf_Index[i + 4] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 2)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      //вертикально
      else
      if (i > 55 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 42] == 0 && Pcntr.Buf_Index[i - 56] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i - 28)] + Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i)];
      }
      else
      if (i > 41 && i % 14 != 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 28 - 1] == 0 && Pcntr.Buf_Index[i - 42 - 1] == 0 && Pcntr.Buf_Index[i - 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i - 1)];
      }
      else
      if (i > 41 && i % 14 != 13 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 28 + 1] == 0 && Pcntr.Buf_Index[i - 42 + 1] == 0 && Pcntr.Buf_Index[i + 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i + 1)];
      }
      else
      if (i > 27 && i < 182 && i % 14 != 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 28 - 1] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i - 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i - 1)];
      }
      else
      if (i > 27 && i < 182 && i % 14 != 13 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 28 + 1] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i + 1)];
      }
      else
      if (i > 13 && i < 168 && i % 14 != 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i + 28 - 1] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i - 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i - 1)];
      }
      else
      if (i > 13 && i < 168 && i % 14 != 13 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i + 28 + 1] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i + 1)];
      }
      else
      if (i < 154 && i % 14 != 0 && Pcntr.Buf_Index[i + 42 - 1] == 0 && Pcntr.Buf_Index[i + 28 - 1] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i - 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i - 1)];
      }
      else
      if (i < 154 && i % 14 != 13 && Pcntr.Buf_Index[i + 42 + 1] == 0 && Pcntr.Buf_Index[i + 28 + 1] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i + 1)];
      }
      else
      if (i < 140 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 42] == 0 && Pcntr.Buf_Index[i + 56] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i + 28)] - Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i)];
      }
    }
    /// <summary>
    /// Skew four-cell piece for types 3 and 4: two cells in one row and two in the adjacent row,
    /// shifted by one column. The first eight branches test the lying layout with f_povorot 0 and
    /// the last eight a standing layout with f_povorot 1. The lying layout is three columns wide
    /// and two rows tall, so X comes from a middle cell and Y is offset by half of Sdvig; the
    /// standing branches swap the two axes.
    /// </summary>
    void analiz_figure_2()
    {
      // For example, anchor 33 (row 2, column 5) needs cells 32 and 31 in its row and cells 17 and
      // 16 in row 1. X is cell 31's X, the middle column, and Y is half of Sdvig off row 2.
      if (i % 14 > 2 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 2 - 14] == 0 && Pcntr.Buf_Index[i - 3 - 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 2)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else
      if (i % 14 > 1 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 28 - 1] == 0 && Pcntr.Buf_Index[i - 28 - 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else
      if (i % 14 > 0 && i % 14 < 13 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 28 - 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else
      if (i % 14 < 12 && i > 13 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else
      if (i % 14 < 11 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 2 + 14] == 0 && Pcntr.Buf_Index[i + 14 + 3] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 2)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else
      if (i % 14 < 12 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 1 + 28] == 0 && Pcntr.Buf_Index[i + 28 + 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 13 && i % 14 > 0 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 1 + 28] == 0 && Pcntr.Buf_Index[i + 28] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i < 182 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i - 1)] - Pcntr.Sdvig / 2;
      }
      //горизонтально
      else if (i % 14 > 1 && i < 182 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i + 14 - 2] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 > 1 && i < 168 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 14 - 2] == 0 && Pcntr.Buf_Index[i + 28 - 2] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 > 0 && i < 154 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 28 - 1] == 0 && Pcntr.Buf_Index[i + 42 - 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 28)];
      }
      else if (i % 14 < 13 && i < 168 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 28] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 < 12 && i < 182 && i > 13 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i - 14 + 2] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 < 12 && i > 27 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 14 + 2] == 0 && Pcntr.Buf_Index[i - 28 + 2] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 < 13 && i > 41 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 28 + 1] == 0 && Pcntr.Buf_Index[i - 42 + 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 28)];
      }
      else if (i % 14 > 0 && i > 27 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 28] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }

    }
    /// <summary>
    /// Straight three-cell piece for types 5 and 6. The sixteen branches cover each horizontal
    /// (f_povorot 0) and vertical (f_povorot 1) position of the bar that shares an edge with the
    /// anchor. A bar of three has a middle cell, so X or Y is read straight from that cell without
    /// the half-Sdvig offset. For example, anchor 47 (row 3, column 5) with cells 46, 45 and 44
    /// holding 0 puts the hint at cell 45's X and row 3's Y.
    /// </summary>
    void analiz_figure_5_6()
    {
      if (i % 14 > 2 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 3] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 2)]; Ypos = Pcntr.Ypos_kletka[i];
      }
      //горизонтально
      else if (i % 14 > 1 && i > 13 && Pcntr.Buf_Index[i - 1 - 14] == 0 && Pcntr.Buf_Index[i - 2 - 14] == 0 && Pcntr.Buf_Index[i - 14] == 0)
      {
        // Bar in the previous row over columns c - 2 to c, with its middle at i - 15; X reads cell
        // i - 1, which is in that same column.
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 > 1 && i < 182 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i - 2 + 14] == 0 && Pcntr.Buf_Index[i + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 > 0 && i % 14 < 13 && i > 13 && Pcntr.Buf_Index[i - 1 - 14] == 0 && Pcntr.Buf_Index[i + 1 - 14] == 0 && Pcntr.Buf_Index[i - 14] == 0)
      {
        // Bar centred over the anchor in the previous row; it needs columns on both sides, so the
        // column must be 1 to 12.
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 > 0 && i % 14 < 13 && i < 182 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 < 12 && i > 13 && Pcntr.Buf_Index[i + 2 - 14] == 0 && Pcntr.Buf_Index[i + 1 - 14] == 0 && Pcntr.Buf_Index[i - 14] == 0)
      {
        // Bar over columns c to c + 2 in the previous row, whose middle column c + 1 gives X.
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 < 12 && i < 182 && Pcntr.Buf_Index[i + 2 + 14] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 < 11 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 3] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 2)]; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      //вертикально
      else if (i > 41 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 42] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i - 28)]; Xpos = Pcntr.Xpos_kletka[(i)];
      }
      else if (i > 27 && i % 14 != 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 28 - 1] == 0 && Pcntr.Buf_Index[i - 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i - 14)]; Xpos = Pcntr.Xpos_kletka[(i - 1)];
      }
      else if (i > 27 && i % 14 != 13 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 28 + 1] == 0 && Pcntr.Buf_Index[i + 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i - 14)]; Xpos = Pcntr.Xpos_kletka[(i + 1)];
      }
      else if (i > 13 && i < 182 && i % 14 != 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i - 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i)]; Xpos = Pcntr.Xpos_kletka[(i - 1)];
      }
      else if (i > 13 && i < 182 && i % 14 != 13 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i)]; Xpos = Pcntr.Xpos_kletka[(i + 1)];
      }
      else if (i < 168 && i % 14 != 0 && Pcntr.Buf_Index[i + 28 - 1] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i - 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i + 14)]; Xpos = Pcntr.Xpos_kletka[(i - 1)];
      }
      else if (i < 168 && i % 14 != 13 && Pcntr.Buf_Index[i + 28 + 1] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i + 14)]; Xpos = Pcntr.Xpos_kletka[(i + 1)];
      }
      else if (i < 154 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 42] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i + 28)]; Xpos = Pcntr.Xpos_kletka[(i)];
      }
    }
    /// <summary>
    /// T-shaped four-cell piece for types 7 to 10: a bar of three with a fourth cell beside its
    /// middle. Branches come in four blocks of eight, one for each f_povorot value. With 0 the
    /// extra cell is in the row after the bar (index + 14) and with -2 in the row before it. -1 and
    /// -3 are the standing forms, with the extra cell in the column before (-1) or after (-3) a
    /// vertical bar.
    /// </summary>
    void analiz_figure_7_10()
    {

      // For example, anchor 60 (row 4, column 4) with cells 59, 58, 57 and 72 holding 0 gives cell
      // 58's X and a Y half of Sdvig off row 4, between the bar's row and the stem's row.
      if (i % 14 > 2 && i < 182 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 3] == 0 && Pcntr.Buf_Index[i - 2 + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 2)]; Ypos = Pcntr.Ypos_kletka[i] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 14 - 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else
      if (i % 14 > 0 && i % 14 < 13 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 28 - 1] == 0 && Pcntr.Buf_Index[i - 28 + 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else
      if (i % 14 < 12 && i > 13 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 14 + 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else
      if (i % 14 < 11 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 3] == 0 && Pcntr.Buf_Index[i + 2 + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 2)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else
      if (i % 14 < 12 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 14 + 2] == 0 && Pcntr.Buf_Index[i + 28 + 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i % 14 < 13 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28 - 1] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 14 - 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      //горизонтально
      else if (i % 14 > 1 && i < 168 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i - 2 + 14] == 0 && Pcntr.Buf_Index[i - 1 + 28] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 > 1 && i < 182 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 1 - 14] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 > 1 && i > 27 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 2 - 14] == 0 && Pcntr.Buf_Index[i - 1 - 28] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 > 0 && i > 41 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 28 - 1] == 0 && Pcntr.Buf_Index[i - 42] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 28)];
      }
      else if (i % 14 < 13 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 1 - 14] == 0 && Pcntr.Buf_Index[i + 1 - 28] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 < 12 && i > 13 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 2 - 14] == 0 && Pcntr.Buf_Index[i + 2 + 14] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 < 13 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 1 + 28] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 > 0 && i < 154 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i - 1 + 28] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 42] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 28)];
      }
      else if (i % 14 > 2 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 3] == 0 && Pcntr.Buf_Index[i - 2 - 14] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 2)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 14 - 2] == 0 && Pcntr.Buf_Index[i - 28 - 1] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i % 14 < 13 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 28] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 14 + 2] == 0 && Pcntr.Buf_Index[i - 28 + 1] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 11 && i > 13 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i - 14 + 2] == 0 && Pcntr.Buf_Index[i + 3] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 2)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i < 182 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 14 + 2] == 0 && Pcntr.Buf_Index[i + 1] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i % 14 < 13 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28 - 1] == 0 && Pcntr.Buf_Index[i + 28 + 1] == 0 && Pcntr.Buf_Index[i + 28] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i < 182 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 14 - 2] == 0 && Pcntr.Buf_Index[i - 1] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i < 168 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 2 + 14] == 0 && Pcntr.Buf_Index[i + 1 + 28] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 < 12 && i < 182 && i > 13 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 1 - 14] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 < 12 && i > 27 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2 - 14] == 0 && Pcntr.Buf_Index[i + 1 - 14] == 0 && Pcntr.Buf_Index[i + 1 - 28] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 < 13 && i > 41 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i + 1 - 28] == 0 && Pcntr.Buf_Index[i - 42] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 28)];
      }
      else if (i % 14 > 0 && i > 27 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 1 - 28] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 > 1 && i > 13 && i < 182 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 14 - 2] == 0 && Pcntr.Buf_Index[i + 14 - 2] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 > 0 && i < 168 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28 - 1] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 < 13 && i < 154 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 1 + 28] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 42] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 28)];
      }
    }
    /// <summary>
    /// Two-cell piece for types 11 and 12. Twelve branches cover each horizontal (f_povorot 0) and
    /// vertical (f_povorot 1) position that shares an edge with the anchor. The hint point always
    /// lies half of Sdvig off one of the two cells, between them. For example, anchor 20 (row 1,
    /// column 6) with cells 19 and 18 holding 0 gives X half of Sdvig off cell 19 and row 1's Y.
    /// </summary>
    void analiz_figure_11_12()
    {
      if (i % 14 > 1 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else
      if (i % 14 > 0 && i > 13 && Pcntr.Buf_Index[i - 1 - 14] == 0 && Pcntr.Buf_Index[i - 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else
      if (i % 14 > 0 && i < 182 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else
      if (i % 14 < 13 && i > 13 && Pcntr.Buf_Index[i + 1 - 14] == 0 && Pcntr.Buf_Index[i - 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else
      if (i % 14 < 13 && i < 182 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else
      if (i % 14 < 12 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else
      if (i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i)];
      }
      else
      if (i > 13 && i % 14 != 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i - 1)];
      }
      else
      if (i > 13 && i % 14 != 13 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i + 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i + 1)];
      }
      else
      if (i < 182 && i % 14 != 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i - 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i - 1)];
      }
      else
      if (i < 182 && i % 14 != 13 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i + 1)];
      }
      else
      if (i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0)
      {
        f_povorot = 1;
        flag = 1; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2; Xpos = Pcntr.Xpos_kletka[(i)];
      }
    }
    /// <summary>
    /// Three-cell corner piece for types 13 to 16, in four blocks of seven branches for f_povorot
    /// 0, -1, -2 and -3. The piece fills three cells of a 2 by 2 square, so both X and Y are offset
    /// by half of Sdvig from one of its cells, putting the point between the square's two columns
    /// and two rows. Within a block, the branches try the square on different sides of the anchor.
    /// </summary>
    void analiz_figure_13_16()
    {
      // For example, anchor 61 (row 4, column 5) needs cells 60, 59 and 73. The square spans
      // columns 3 and 4 and rows 4 and 5, and the point is half of Sdvig off cell 60 in X and off
      // row 4 in Y.
      if (i % 14 > 1 && i < 182 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 2 + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 1 - 14] == 0 && Pcntr.Buf_Index[i - 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 13 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 28 + 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i > 13 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 1 - 14] == 0 && Pcntr.Buf_Index[i - 14 + 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 13 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 28 - 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else
      if (i % 14 > 1 && i < 182 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2 - 14] == 0 && Pcntr.Buf_Index[i - 1 - 14] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 1 - 28] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 13 && i > 13 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 1 - 14] == 0 && Pcntr.Buf_Index[i - 14] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 2 + 14] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 13 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 28 + 1] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 28] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else
      if (i % 14 > 1 && i < 182 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 14 - 2] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 13 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28 + 1] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i > 13 && Pcntr.Buf_Index[i - 14 + 2] == 0 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 13 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 14] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 28 - 1] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else
      if (i % 14 > 1 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 2 - 14] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 1 - 28] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 13 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 28] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i > 13 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 1 - 14] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 14 + 2] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 13 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 28 + 1] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i < 182 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
    }
    /// <summary>
    /// L-shaped four-cell piece for types 17 to 20: a bar of three with a fourth cell beside one
    /// end. There are four blocks of nine branches, one per f_povorot value 0, -1, -2 and -3. With
    /// 0 the bar lies in a row and the extra cell is in the row before it, beside the bar's
    /// higher-column end. With -2 it is in the row after, beside the lower-column end.
    /// </summary>
    void analiz_figure_17_20()
    {
      // For example, anchor 50 (row 3, column 8) needs cells 49, 48, 47 and 35. X is the middle
      // cell 48, and Y is half of Sdvig off row 3.
      if (i % 14 > 2 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 3] == 0 && Pcntr.Buf_Index[i - 1 - 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 2)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 2 && i < 182 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i - 2 + 14] == 0 && Pcntr.Buf_Index[i - 3 + 14] == 0 && Pcntr.Buf_Index[i - 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 2)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i - 1 + 28] == 0 && Pcntr.Buf_Index[i - 2 + 28] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i % 14 < 13 && i < 182 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i < 182 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 14 + 2] == 0 && Pcntr.Buf_Index[i + 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 11 && i > 13 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 3] == 0 && Pcntr.Buf_Index[i + 3 - 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 2)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 14 + 2] == 0 && Pcntr.Buf_Index[i - 28 + 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i % 14 < 13 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 28 + 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 14 - 2] == 0 && Pcntr.Buf_Index[i - 28] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i > 27 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 2 - 14] == 0 && Pcntr.Buf_Index[i - 2 - 28] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 > 0 && i > 13 && i < 182 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 1 - 14] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i + 14] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 > 0 && i < 168 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i - 1 + 28] == 0 && Pcntr.Buf_Index[i + 28] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 < 13 && i < 154 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 42] == 0 && Pcntr.Buf_Index[i + 42 + 1] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 28)];
      }
      else if (i % 14 < 12 && i < 168 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 1 + 28] == 0 && Pcntr.Buf_Index[i + 2 + 28] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 < 12 && i < 182 && i > 13 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 1 - 14] == 0 && Pcntr.Buf_Index[i + 2 + 14] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 < 12 && i > 27 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 1 - 14] == 0 && Pcntr.Buf_Index[i + 1 - 28] == 0 && Pcntr.Buf_Index[i + 2] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 < 13 && i > 41 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 42] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 28)];
      }
      else if (i % 14 > 0 && i > 41 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 28 - 1] == 0 && Pcntr.Buf_Index[i - 42 - 1] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 28)];
      }
      else if (i % 14 > 2 && i < 182 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 3] == 0 && Pcntr.Buf_Index[i - 3 + 14] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 2)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i - 2 + 14] == 0 && Pcntr.Buf_Index[i - 2 + 28] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i % 14 < 13 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i - 1 + 28] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 2 + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 11 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 3] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 2)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 11 && i > 13 && Pcntr.Buf_Index[i + 1 - 14] == 0 && Pcntr.Buf_Index[i + 2 - 14] == 0 && Pcntr.Buf_Index[i + 3 - 14] == 0 && Pcntr.Buf_Index[i + 1] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 2)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i + 1 - 28] == 0 && Pcntr.Buf_Index[i + 2 - 28] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 13 && i % 14 > 0 && i > 13 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 1] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i > 13 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 14 - 2] == 0 && Pcntr.Buf_Index[i - 2] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i < 168 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i - 1 + 28] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 > 1 && i < 182 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 2 - 14] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 > 1 && i > 27 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 1 - 28] == 0 && Pcntr.Buf_Index[i - 2 - 28] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 > 0 && i > 41 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 42] == 0 && Pcntr.Buf_Index[i - 42 - 1] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 28)];
      }
      else if (i % 14 < 13 && i > 27 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 28 + 1] == 0 && Pcntr.Buf_Index[i - 28] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 < 13 && i > 13 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i - 14] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 < 12 && i < 168 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 14 + 2] == 0 && Pcntr.Buf_Index[i + 28 + 2] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 < 13 && i < 154 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 28 + 1] == 0 && Pcntr.Buf_Index[i + 42 + 1] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 28)];
      }
      else if (i % 14 > 0 && i < 154 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 42] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 28)];
      }
    }
    /// <summary>
    /// Skew four-cell piece for types 21 and 22, the vertical mirror of the layout in
    /// analiz_figure_2. In its first branch the second pair lies in the row after the anchor's pair
    /// rather than the row before. Eight lying branches use f_povorot 0 and eight standing ones use
    /// f_povorot 1, with the half-Sdvig offset on Y and X respectively.
    /// </summary>
    void analiz_figure_21_22()
    {
      // For example, anchor 33 (row 2, column 5) needs cells 32 and 31 in row 2 and cells 45 and
      // 44 in row 3. X is cell 31's X, and Y is half of Sdvig off row 2.
      if (i % 14 > 2 && i < 182 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 2 + 14] == 0 && Pcntr.Buf_Index[i - 3 + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 2)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i % 14 < 13 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 28 + 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 28 + 1] == 0 && Pcntr.Buf_Index[i - 28 + 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 11 && i > 13 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i - 14 + 2] == 0 && Pcntr.Buf_Index[i - 14 + 3] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 2)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i % 14 < 13 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 28 - 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 28 - 1] == 0 && Pcntr.Buf_Index[i + 28 - 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i < 182 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 14 - 2] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 > 1 && i > 27 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 1 - 14] == 0 && Pcntr.Buf_Index[i - 14 - 2] == 0 && Pcntr.Buf_Index[i - 28 - 2] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 > 0 && i > 41 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 28 - 1] == 0 && Pcntr.Buf_Index[i - 42 - 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 28)];
      }
      else if (i % 14 < 13 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i + 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 < 12 && i > 13 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i + 2 + 14] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 < 12 && i < 168 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 14 + 2] == 0 && Pcntr.Buf_Index[i + 2 + 28] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 < 13 && i < 154 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 28 + 1] == 0 && Pcntr.Buf_Index[i + 42 + 1] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 28)];
      }
      else if (i % 14 > 0 && i < 168 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 28] == 0)
      {
        f_povorot = 1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
    }
    /// <summary>
    /// L-shaped four-cell piece for types 23 to 26. The extra cell is on the other side of the bar
    /// compared with analiz_figure_17_20: with f_povorot 0 it sits in the row after the bar, beside
    /// its higher-column end. There are four blocks of nine branches, one per f_povorot value 0,
    /// -1, -2 and -3.
    /// </summary>
    void analiz_figure_23_26()
    {
      // For example, anchor 50 (row 3, column 8) needs cells 49, 48, 47 and 63. X is the middle
      // cell 48, and Y is half of Sdvig off row 3 toward row 4.
      if (i % 14 > 2 && i < 182 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 3] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 2)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      //горизонтально
      else if (i % 14 > 2 && i > 13 && Pcntr.Buf_Index[i - 1 - 14] == 0 && Pcntr.Buf_Index[i - 2 - 14] == 0 && Pcntr.Buf_Index[i - 3 - 14] == 0 && Pcntr.Buf_Index[i - 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 2)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 28 - 1] == 0 && Pcntr.Buf_Index[i - 28 - 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i % 14 < 13 && i > 13 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i + 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i > 13 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 14 + 2] == 0 && Pcntr.Buf_Index[i + 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 11 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 3] == 0 && Pcntr.Buf_Index[i + 14 + 3] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 2)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 14 + 2] == 0 && Pcntr.Buf_Index[i + 28 + 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 13 && i % 14 > 0 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 28 + 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 14 - 2] == 0 && Pcntr.Buf_Index[i + 28] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      //вертикально
      else
      if (i % 14 > 1 && i < 168 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i - 1 + 28] == 0 && Pcntr.Buf_Index[i - 2 + 28] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 > 1 && i < 182 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i - 1 - 14] == 0 && Pcntr.Buf_Index[i - 2 + 14] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 > 1 && i > 27 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 1 - 14] == 0 && Pcntr.Buf_Index[i - 1 - 28] == 0 && Pcntr.Buf_Index[i - 2] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 > 0 && i > 41 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 42] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 28)];
      }
      else if (i % 14 < 13 && i > 41 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 28 + 1] == 0 && Pcntr.Buf_Index[i - 42 + 1] == 0 && Pcntr.Buf_Index[i - 14] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 28)];
      }
      else if (i % 14 < 12 && i > 27 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i - 14 + 2] == 0 && Pcntr.Buf_Index[i - 28 + 2] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 < 13 && i > 13 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 14] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 < 13 && i < 168 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 28 + 1] == 0 && Pcntr.Buf_Index[i + 28] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 > 0 && i < 154 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 42] == 0 && Pcntr.Buf_Index[i + 42 - 1] == 0)
      {
        f_povorot = -1;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 28)];
      }
      else if (i % 14 > 2 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 3] == 0 && Pcntr.Buf_Index[i - 3 - 14] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 2)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i < 182 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i - 2 + 14] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i + 14] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i % 14 < 13 && i < 182 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 28 + 1] == 0 && Pcntr.Buf_Index[i + 28 + 2] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 11 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 1 + 14] == 0 && Pcntr.Buf_Index[i + 14 + 2] == 0 && Pcntr.Buf_Index[i + 14 + 3] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 2)]; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 11 && i > 13 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 3] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 2)]; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 14 + 2] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 13 && i % 14 > 0 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 28 - 1] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i > 27 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28 - 2] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 14 - 2] == 0)
      {
        f_povorot = -2;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)]; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i < 168 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 2 + 14] == 0 && Pcntr.Buf_Index[i - 2 + 28] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 > 0 && i < 154 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i - 1 + 28] == 0 && Pcntr.Buf_Index[i - 1 + 42] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 28)];
      }
      else if (i % 14 < 13 && i < 154 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 42] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 28)];
      }
      else if (i % 14 < 12 && i < 168 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 28 + 1] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)];
      }
      else if (i % 14 < 12 && i < 182 && i > 13 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2 - 14] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
      else if (i % 14 < 12 && i > 27 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 1 - 14] == 0 && Pcntr.Buf_Index[i + 1 - 28] == 0 && Pcntr.Buf_Index[i - 28 + 2] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 < 13 && i > 41 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 28] == 0 && Pcntr.Buf_Index[i - 42] == 0 && Pcntr.Buf_Index[i - 42 + 1] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 28)];
      }
      else if (i % 14 > 0 && i > 27 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 28 - 1] == 0 && Pcntr.Buf_Index[i - 28] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)];
      }
      else if (i % 14 > 0 && i > 13 && i < 182 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 14] == 0)
      {
        f_povorot = -3;
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)];
      }
    }
    /// <summary>
    /// Square 2 by 2 piece for type 27, never turned because f_povorot stays 0. The eight branches
    /// are the positions where the square shares an edge with the anchor, two on each side, and X
    /// and Y are both half of Sdvig off one of its cells. For example, anchor 61 (row 4, column 5)
    /// with cells 60, 59, 74 and 73 holding 0 gives X off cell 60 and Y off row 4.
    /// </summary>
    void analiz_figure_27()
    {
      if (i % 14 > 1 && i < 182 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 1 + 14] == 0 && Pcntr.Buf_Index[i - 2 + 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 1 && i > 13 && Pcntr.Buf_Index[i - 1] == 0 && Pcntr.Buf_Index[i - 2] == 0 && Pcntr.Buf_Index[i - 1 - 14] == 0 && Pcntr.Buf_Index[i - 2 - 14] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i - 1)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i > 27 && Pcntr.Buf_Index[i - 14 - 1] == 0 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i - 1 - 28] == 0 && Pcntr.Buf_Index[i - 28] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 13 && i > 27 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 14] == 0 && Pcntr.Buf_Index[i + 1 - 28] == 0 && Pcntr.Buf_Index[i - 28] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i - 14)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i > 13 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i - 14 + 1] == 0 && Pcntr.Buf_Index[i - 14 + 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] + Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 12 && i < 182 && Pcntr.Buf_Index[i + 1] == 0 && Pcntr.Buf_Index[i + 2] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 14 + 2] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i + 1)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 < 13 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 14 + 1] == 0 && Pcntr.Buf_Index[i + 28 + 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] + Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
      else if (i % 14 > 0 && i < 168 && Pcntr.Buf_Index[i + 14] == 0 && Pcntr.Buf_Index[i + 28] == 0 && Pcntr.Buf_Index[i + 14 - 1] == 0 && Pcntr.Buf_Index[i + 28 - 1] == 0)
      {
        flag = 1; Xpos = Pcntr.Xpos_kletka[(i)] - Pcntr.Sdvig / 2; Ypos = Pcntr.Ypos_kletka[(i + 14)] - Pcntr.Sdvig / 2;
      }
    }
  }
