using UnityEngine;

// Кнопка уровня в меню уровней.
public class lvmenu_button_class : MonoBehaviour
{
/// <summary>
/// A level button; its star count comes from the saved AchievStates value for num_button.
/// </summary>
private ManagerGlobaLFunc PMClobalFunc;  // Указатель на ManagerGlobaLFunc.
public GameObject star_1;       // Главный.
public GameObject star_2;       // Маленькие.
public GameObject star_3;   
public int num_button;          // Номер кнопки по порядку в меню уже пройденных уровней.  

// Время последнего обработчика нажатия мыши.
private float TimeMDownFireOnce = 0;



  //*********************************************
  void Start()
  {
   PMClobalFunc = ManagerGlobaLFunc.Instance;

   star_1.SetActive(true);                                    // Сразу включаем все звёзды.
   star_2.SetActive(true);
   star_3.SetActive(true);
   if (UserDefinedClass.PStrSave_scene_main_menu == null)
      UserDefinedClass.PStrSave_scene_main_menu =          (StructSave_main_menu)(PMClobalFunc.GetSaveSceneStruct("main_menu"));

    // AchievStates value 0 hides the button, so locked levels are absent from the menu.
    if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 0) 
    {
       gameObject.SetActive(false);                           // Выключаем этот мусор.
    }
    else
    {
       // Value 1 shows no stars, 3 only star_1, 7 star_1 and star_2, 11 star_1 and star_3; any
       // other nonzero value keeps all three.
       if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 1)
       {
         star_1.SetActive(false);    // Выключаем лишние звёздочки.
         star_2.SetActive(false); 
         star_3.SetActive(false); 
       }
 	   if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 3)
       {
         star_2.SetActive(false); 
         star_3.SetActive(false);    
       }
       if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 7)
       {
         star_3.SetActive(false); 
       }

	   if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 11)
       {
         star_2.SetActive(false);
       }

    }
  }

    // Нажата кнопка мыши.
	void OnMouseDown() 
	{
		// Clicks closer than 0.11 s to the last accepted one are ignored.
		if ((TimeMDownFireOnce + 0.11) < Time.time) 
		{
		  if (GUIUtility.hotControl == 0)     // Если не зафиксирован другой объект с GUI-объектом.
		  {
		    // Выход в сцену игровой задачи
            ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = num_button + 1;
            ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada = 0;
		    PMClobalFunc.ExitCurrentSceneAndLoadNext ("scene01", false, true);  
		  }

		  // Запоминание времени для отсечки следующего нажатия мыши.
		  TimeMDownFireOnce = Time.time;
	   }
 	}

    //*********************************************
    // Update is called once per frame
    void Update()
    {}
}
