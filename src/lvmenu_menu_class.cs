using UnityEngine;


// Кнопка возврата в главное меню.
public class lvmenu_menu_class : MonoBehaviour
{
private float TimeMDownFireOnce = 0;
public Sprite reset_push;
public Sprite reset_glow;
public Sprite reset_normal;

private ManagerGlobaLFunc PMClobalFunc;  // Указатель на ManagerGlobaLFunc.

public GameObject text_menu;





    //*********************************************
    void Start()
    {
      PMClobalFunc = ManagerGlobaLFunc.Instance;    
      // Запрос текста для текстового объекта.
      xml_processing.ReadTagFromXmlFile (En_typeXml.notes, "text_menu_main");
      string Stext;
      if (xml_processing.GetLastXmlOperState())  Stext = xml_processing.GetXmlAttrValue ("text");
      else  Stext = string.Empty;
      text_menu.GetComponent<TextMesh>().text = Stext;
    }

    // Нажата кнопка мыши.
	void OnMouseDown() 
	{
		// Clicks closer than 0.11 s to the last accepted one are ignored.
		if ((TimeMDownFireOnce + 0.11) < Time.time) 
		{
		  if (GUIUtility.hotControl == 0)     // Если не зафиксирован другой объект с GUI-объектом.
		  {
		    ManagerSound.PlaySound("click", ManagerSound.En_stream.FX);        // Воспроизведение неодиночного звука.

            PMClobalFunc.ExitCurrentSceneAndLoadNext ("main_menu", false, true);
		  }

		  // Запоминание времени для отсечки следующего нажатия мыши.
		  TimeMDownFireOnce = Time.time;
	   }
	}

    void reset_back()
    {
       gameObject.GetComponent<SpriteRenderer>().sprite = reset_normal; 
    }

    /// <summary>
    /// Hover swaps to the glow sprite; leaving restores the normal one.
    /// </summary>
    void OnMouseEnter()
    {
       gameObject.GetComponent<SpriteRenderer>().sprite = reset_glow;
    }
    void OnMouseExit()
    {
       gameObject.GetComponent<SpriteRenderer>().sprite = reset_normal;
    }

    //*********************************************
    // Update is called once per frame
    void Update()
    {}
}
