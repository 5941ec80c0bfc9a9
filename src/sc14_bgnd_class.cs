/*
 * Runs a house-reveal screen. Awake registers the scene, and Start loads the save struct once and
 * hides all five houses. It then locks the mouse and picks at most one house to reveal: the first
 * one whose level threshold is reached and that is not yet saved. If no house qualifies, it goes
 * back to scene01 after 3 s. A reveal plays a sound, fades the house in, marks it in the save
 * struct, lets the mouse go again and schedules a return to scene01. The fifth house instead leads
 * to main_menu, through an Excellent dialog the first time.
 */
using UnityEngine;

// Scene14 background.
public class sc14_bgnd_class : sceneTemplateClass
{
  //---------------------------------
  private ManagerGlobaLFunc PMClobalFunc;

  // Объекты домов.
  public GameObject dom_1;
  public GameObject dom_2;
  public GameObject dom_3;
  public GameObject dom_4;
  public GameObject dom_5;

  // Флаг выхода из сцены.
  private int f_exit = 0;

  //---------------------------------
  //**************************************
  // ОБРАБОТЧИКИ СОБЫТИЙ

  //======================================================
  // К моменту вызова этого метода создан вектор
  // ManagerGlobaLFunc.PVector_scene_templates - коллекция всех шаблонов сцен для данной
  // игровой задачи.
  //======================================================
  void Awake()
  {
    // Добавление данной сцены в коллекцию.
    ManagerGlobaLFunc.RegisterSceneOnLoad(this);
  }

  // Use this for initialization
  void Start () 
  {
    // The save struct lives in a static field, so it is fetched only when still null; the manager
    // reference is needed here for the fetch.
    if (UserDefinedClass.PStrSave_scene14 == null) 
    {
      PMClobalFunc = ManagerGlobaLFunc.Instance;
      UserDefinedClass.PStrSave_scene14 = (StructSave_scene14)(
                                            PMClobalFunc.GetSaveSceneStruct ("scene14"));
    }

    dom_1.SetActive(false);
    dom_2.SetActive(false);
    dom_3.SetActive(false);
    dom_4.SetActive(false);
    dom_5.SetActive(false);
    
    // Set again outside the null check because the later exit methods use it even when the save
    // struct was already cached.
    PMClobalFunc = ManagerGlobaLFunc.Instance;
    // The full lock stays on until unlock, goto_scene01, after_excellent or goto_main_menu
    // releases it.
    ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);

    // Thresholds are 81, 86, 91, 96, 101. For example, at level 88 with house 1 saved and house 2
    // not, house 2 is revealed; at level 88 with house 1 unsaved, only house 1 is revealed; below
    // 81, nothing is shown.
    if (ManagerGlobaLFunc.PStrCurThrowScenes.level >= 81   &&   (! UserDefinedClass.PStrSave_scene14.dom1)) 
      {   Invoke("pokaz_dom1", 1.3f);  
      }
    else if (ManagerGlobaLFunc.PStrCurThrowScenes.level >= 86   &&   (! UserDefinedClass.PStrSave_scene14.dom2))   
      {   Invoke("pokaz_dom2", 1.3f);  
      }
    else if (ManagerGlobaLFunc.PStrCurThrowScenes.level >= 91   &&   (! UserDefinedClass.PStrSave_scene14.dom3))
      {   Invoke("pokaz_dom3", 1.3f);  
      }
    else if (ManagerGlobaLFunc.PStrCurThrowScenes.level >= 96   &&   (! UserDefinedClass.PStrSave_scene14.dom4))
      {   Invoke("pokaz_dom4", 1.3f);  
      }
    else if (ManagerGlobaLFunc.PStrCurThrowScenes.level >= 101   &&   (! UserDefinedClass.PStrSave_scene14.dom5))
      {   Invoke("pokaz_dom5", 1.3f);  
      }
    else
      {  Invoke("goto_scene01", 3.0f);}

    // Houses saved earlier appear at once. The house being revealed stays hidden because its flag
    // is still false until its pokaz method runs.
    if (UserDefinedClass.PStrSave_scene14.dom1)   dom_1.SetActive(true);
    if (UserDefinedClass.PStrSave_scene14.dom2)   dom_2.SetActive(true);
    if (UserDefinedClass.PStrSave_scene14.dom3)   dom_3.SetActive(true);
    if (UserDefinedClass.PStrSave_scene14.dom4)   dom_4.SetActive(true);
    if (UserDefinedClass.PStrSave_scene14.dom5)   dom_5.SetActive(true);
  }


  // Первый дом.
  void pokaz_dom1()
  {
     ManagerSound.PlaySound("dom", ManagerSound.En_stream.FX);
     // Fades the house in over the queued animation, since Start left it inactive.
     ManagerPackOperation.QueueAppearDisappearSprite (dom_1, 0.3f, 1.0f, true, false, false, false);

     // Marks the house in the cached save struct, so on the next visit it is shown at once and the
     // chain moves on to the next house.
     UserDefinedClass.PStrSave_scene14.dom1 = true;

     // Input is released 0.3 s after the reveal starts, while the return to scene01 waits 3 s, so
     // a click can interact during the remaining time.
     Invoke("unlock", 0.3f);
     UserDefinedClass.StartHomeShowParticle (dom_1.transform.position);
     Invoke("goto_scene01", 3.0f); 
  }

  // Второй дом.
  void pokaz_dom2()
  {
     ManagerSound.PlaySound("dom", ManagerSound.En_stream.FX);
     ManagerPackOperation.QueueAppearDisappearSprite (dom_2, 0.3f, 1.0f, true, false, false, false);

     UserDefinedClass.PStrSave_scene14.dom2 = true;

     Invoke("unlock", 0.3f);
     UserDefinedClass.StartHomeShowParticle (dom_2.transform.position);
     Invoke("goto_scene01", 3.0f); 
  }

  // Третий дом.
  void pokaz_dom3()
  {
     ManagerSound.PlaySound("dom", ManagerSound.En_stream.FX);
     ManagerPackOperation.QueueAppearDisappearSprite (dom_3, 0.3f, 1.0f, true, false, false, false);

     UserDefinedClass.PStrSave_scene14.dom3 = true;

     Invoke("unlock", 0.3f);
     UserDefinedClass.StartHomeShowParticle (dom_3.transform.position);
     Invoke("goto_scene01", 3.0f); 
  }

  // Четвёртый дом.
  void pokaz_dom4()
  {
     ManagerSound.PlaySound("dom", ManagerSound.En_stream.FX);
     ManagerPackOperation.QueueAppearDisappearSprite (dom_4, 0.3f, 1.0f, true, false, false, false);

     UserDefinedClass.PStrSave_scene14.dom4 = true;

     Invoke("unlock", 0.3f);
     UserDefinedClass.StartHomeShowParticle (dom_4.transform.position);
     Invoke("goto_scene01", 3.0f); 
  }

  // Пятый дом.
  void pokaz_dom5()
  {
     ManagerSound.PlaySound("dom", ManagerSound.En_stream.FX);
     ManagerPackOperation.QueueAppearDisappearSprite (dom_5, 0.3f, 1.0f, true, false, false, false);

     UserDefinedClass.PStrSave_scene14.dom5 = true;

     // Unlike the first four houses, this path schedules neither the 0.3 s unlock nor
     // goto_scene01; the next step is decided in unlock_dom5.
     Invoke("unlock_dom5", 1.0f);
     UserDefinedClass.StartHomeShowParticle (dom_5.transform.position);
  }


  /// <summary>
  /// Runs 4 s after the Excellent dialog starts, releases the full mouse lock and loads main_menu
  /// instead of scene01.
  /// </summary>
  void after_excellent()
  {
      ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
      ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
      PMClobalFunc.ExitCurrentSceneAndLoadNext ("main_menu", false, true);    
  }

  /// <summary>
  /// f_exit makes sure only the first scheduled call loads scene01, even if several are pending.
  /// </summary>
  void goto_scene01()
  {
    if (f_exit == 0)
    {
      f_exit = 1;
      ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
      PMClobalFunc.ExitCurrentSceneAndLoadNext ("scene01", false, true);
    }
  }

  /// <summary>
  /// Has no f_exit check, and it is scheduled only from unlock_dom5.
  /// </summary>
  void goto_main_menu()
  {
      ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
      ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
      PMClobalFunc.ExitCurrentSceneAndLoadNext ("main_menu", false, true);
  }

  void unlock()
  {
    ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
  }

  /// <summary>
  /// Despite its name, this method does not release the mouse itself; after_excellent or
  /// goto_main_menu does that.
  /// </summary>
  void unlock_dom5()
  {
      // Если этот показ был сделан в первый раз.
      if (ManagerGlobaLFunc.PStrCurThrowScenes.pokazali_excellent == 0)
      {   
         // Resets the level to 1 and sets pokazali_excellent, so the next time this method runs
         // the else branch goes to main_menu without the dialog.
         ManagerGlobaLFunc.PStrCurThrowScenes.level = 1;
         ManagerGlobaLFunc.PStrCurThrowScenes.pokazali_excellent = 1;

         Invoke("after_excellent", 4.0f); 
         ManagerDialog.ShowEndOfMinigameWithEffect (null, "CText_Excellent", new Vector3(-3.0f, 1.0f, 31.0f));
      }
      else    // Иначе возврат в главное меню.
      {
         Invoke("goto_main_menu", 3.0f); 
      }
  }




 // Update is called once per frame
    void Update () 
    {}







  // Нажатие клавиши подсказки.
  public override bool HelpHintPressing()
  {
     // Вызов окна подсказки.
     ManagerMinigame.OpenMiniGameHelp ("Images/GameScenes/Scene04mg1/sc04mg1", "sc04mg1_help");
     // Always reports the hint press as handled.
     return true;
  }  
  
  /// <summary>
  /// With atStart true it only allows the skip. Otherwise it also leaves the scene, to scene04 or
  /// minigame_menu depending on F_minigame_run_from_mg_menu.
  /// </summary>
  public override En_mg_skip_fill onPressSkipMinigame(bool atStart)
  {
    if (atStart)
    {
      // Доступ к обработке нажатия скип-кнопки. В этой сцене кнопка всегда доступна.
      return En_mg_skip_fill.normal_fill;  
    } 
    else
    {
      // Выход в основное меню сцен мини-игры.
      // В зависимости от того откуда мы вошли - в цикл начальных загрузок
      // или из меню минииигр.
      if (!UserDefinedClass.F_minigame_run_from_mg_menu)
      {
        PMClobalFunc.ExitCurrentSceneAndLoadNext ("scene04", false, true);
        // После активизации игровой задачи из начальной загрузки или меню минииигр 
        // и на первой же сцене нажать кнопку SKIP( >>| ). Происходит неожиданный runtime error.
        // Solution: глобальная переменная exit_from_minigame1.
        UserDefinedClass.exit_from_minigame1 = 1;
      }
      else 
      { 
        PMClobalFunc.ExitCurrentSceneAndLoadNext ("minigame_menu", false, true); 
      }
      return En_mg_skip_fill.normal_fill;
    }
  }
} // class end
