using UnityEngine;

// Scene12 background.
public class sc12_bgnd_class : sceneTemplateClass
{
  // Время последнего обработчика нажатия мыши OnMouseDown().
  // TimeMDownFireOnce + 0.12 - время, в течение которого ещё нельзя принимать очередное нажатие мыши.
  private float TimeMDownFireOnce = 0;
  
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
    // The save struct is loaded only once per session; later visits reuse the cached object, so
    // flags set in pokaz_domN persist between entries.
    if (UserDefinedClass.PStrSave_scene12 == null) 
    {
      PMClobalFunc = ManagerGlobaLFunc.Instance;
      UserDefinedClass.PStrSave_scene12 = (StructSave_scene12)(
                                            PMClobalFunc.GetSaveSceneStruct ("scene12"));
    }

    // All houses start hidden and are re-shown below from saved flags; a house about to appear
    // stays hidden until its pokaz_domN runs.
    dom_1.SetActive(false);
    dom_2.SetActive(false);
    dom_3.SetActive(false);
    dom_4.SetActive(false);
    dom_5.SetActive(false);
    
    PMClobalFunc = ManagerGlobaLFunc.Instance;
    // Input is locked while a house may appear; unlock or goto_scene01 releases it.
    ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);

    // Only the first unshown house whose level threshold is reached appears per visit, so a player
    // several thresholds ahead sees one house each time the scene is entered. Thresholds step by
    // 5: 31, 36, 41, 46, 51.
    if (ManagerGlobaLFunc.PStrCurThrowScenes.level >= 31   &&   (! UserDefinedClass.PStrSave_scene12.dom1)) 
      {   Invoke("pokaz_dom1", 1.3f);  
      }
    else if (ManagerGlobaLFunc.PStrCurThrowScenes.level >= 36   &&   (! UserDefinedClass.PStrSave_scene12.dom2))   
      {   Invoke("pokaz_dom2", 1.3f);  
      }
    else if (ManagerGlobaLFunc.PStrCurThrowScenes.level >= 41   &&   (! UserDefinedClass.PStrSave_scene12.dom3))
      {   Invoke("pokaz_dom3", 1.3f);  
      }
    else if (ManagerGlobaLFunc.PStrCurThrowScenes.level >= 46   &&   (! UserDefinedClass.PStrSave_scene12.dom4))
      {   Invoke("pokaz_dom4", 1.3f);  
      }
    else if (ManagerGlobaLFunc.PStrCurThrowScenes.level >= 51   &&   (! UserDefinedClass.PStrSave_scene12.dom5))
      {   Invoke("pokaz_dom5", 1.3f);  
      }
    else
      {  Invoke("goto_scene01", 3.0f);}

    // Runs after the Invoke scheduling, so already earned houses are visible at once while the new
    // one waits 1.3 s.
    if (UserDefinedClass.PStrSave_scene12.dom1)   dom_1.SetActive(true);
    if (UserDefinedClass.PStrSave_scene12.dom2)   dom_2.SetActive(true);
    if (UserDefinedClass.PStrSave_scene12.dom3)   dom_3.SetActive(true);
    if (UserDefinedClass.PStrSave_scene12.dom4)   dom_4.SetActive(true);
    if (UserDefinedClass.PStrSave_scene12.dom5)   dom_5.SetActive(true);
  }


  // Первый дом.
  void pokaz_dom1()
  {
     ManagerSound.PlaySound("dom", ManagerSound.En_stream.FX);
     ManagerPackOperation.QueueAppearDisappearSprite (dom_1, 0.3f, 1.0f, true, false, false, false);

     // The flag is set right away, so leaving early still counts the house as shown and it will
     // not animate again.
     UserDefinedClass.PStrSave_scene12.dom1 = true;

     // Clicks are accepted again after 0.3 s, letting the player skip the remaining wait with
     // OnMouseDown.
     Invoke("unlock", 0.3f);
     UserDefinedClass.StartHomeShowParticle (dom_1.transform.position);
     // Automatic exit after 3 s; f_exit in goto_scene01 keeps this from loading the scene a second
     // time after a click exit.
     Invoke("goto_scene01", 3.0f); 
  }

  // Второй дом.
  void pokaz_dom2()
  {
     ManagerSound.PlaySound("dom", ManagerSound.En_stream.FX);
     ManagerPackOperation.QueueAppearDisappearSprite (dom_2, 0.3f, 1.0f, true, false, false, false);

     UserDefinedClass.PStrSave_scene12.dom2 = true;

     Invoke("unlock", 0.3f);
     UserDefinedClass.StartHomeShowParticle (dom_2.transform.position);
     Invoke("goto_scene01", 3.0f); 
  }

  // Третий дом.
  void pokaz_dom3()
  {
     ManagerSound.PlaySound("dom", ManagerSound.En_stream.FX);
     ManagerPackOperation.QueueAppearDisappearSprite (dom_3, 0.3f, 1.0f, true, false, false, false);

     UserDefinedClass.PStrSave_scene12.dom3 = true;

     Invoke("unlock", 0.3f);
     UserDefinedClass.StartHomeShowParticle (dom_3.transform.position);
     Invoke("goto_scene01", 3.0f); 
  }

  // Четвёртый дом.
  void pokaz_dom4()
  {
     ManagerSound.PlaySound("dom", ManagerSound.En_stream.FX);
     ManagerPackOperation.QueueAppearDisappearSprite (dom_4, 0.3f, 1.0f, true, false, false, false);

     UserDefinedClass.PStrSave_scene12.dom4 = true;

     Invoke("unlock", 0.3f);
     UserDefinedClass.StartHomeShowParticle (dom_4.transform.position);
     Invoke("goto_scene01", 3.0f); 
  }

  // Пятый дом.
  void pokaz_dom5()
  {
     ManagerSound.PlaySound("dom", ManagerSound.En_stream.FX);
     ManagerPackOperation.QueueAppearDisappearSprite (dom_5, 0.3f, 1.0f, true, false, false, false);

     UserDefinedClass.PStrSave_scene12.dom5 = true;

     Invoke("unlock", 0.3f);
     UserDefinedClass.StartHomeShowParticle (dom_5.transform.position);
     Invoke("goto_scene01", 3.0f); 
  }





  // Есть щелчок мышью на объекте данной сцены
  public override void OnMouseDown()
  {
    // Clicks closer than 0.12 s to the last accepted one are ignored; the timestamp is updated
    // even when no exit happens.
    if ((TimeMDownFireOnce + 0.12) < Time.time) 
    {
      // hotControl is nonzero while an IMGUI control holds the mouse; f_exit stops a second load
      // if the timed exit already fired.
      if (GUIUtility.hotControl == 0 && f_exit == 0)
      {
        f_exit = 1;
        ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
        PMClobalFunc.ExitCurrentSceneAndLoadNext ("scene01", false, true);
      }
      
      // Запоминание времени для отсечки следующего нажатия мыши.
      TimeMDownFireOnce = Time.time;
    }
  }


  /// <summary>
  /// Shared exit path for the timed return; sets f_exit so OnMouseDown cannot load scene01 again.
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

  void unlock()
  {
    ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
  }





 // Update is called once per frame
    void Update () 
    {}







  // Нажатие клавиши подсказки.
  public override bool HelpHintPressing()
  {
     // Вызов окна подсказки.
     ManagerMinigame.OpenMiniGameHelp ("Images/GameScenes/Scene04mg1/sc04mg1", "sc04mg1_help");
     return true;
  }  
  
  /// <summary>
  /// atStart asks whether skip is allowed; otherwise the skip is performed and the exit target
  /// depends on how the minigame was entered.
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
