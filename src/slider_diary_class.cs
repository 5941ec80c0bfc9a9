/*
 * Diary slider that forwards mouse hover and presses to ManagerDiary.AnalysMouseOverSlider, but
 * only while F_diary_opened is set. Start registers it, ensures an Animator, then persists and
 * hides.
 */
using UnityEngine; 

public class slider_diary_class : MonoBehaviour
{    
    Animator animator_comp;
    /// <summary>
    /// Time of the last accepted press; presses within 0.05 s of it are dropped.
    /// </summary>
    float TimeMDownFireOnce;
	
	void Start()
	{
		ManagerDiary.SetReferenceSlider(this.gameObject); 
		
        animator_comp = gameObject.GetComponent<Animator>();
        if (animator_comp == null)
        {
            animator_comp = gameObject.AddComponent<Animator>();
                
            RuntimeAnimatorController aRuntimeAnimatorController = Resources.Load("Animations/Persist/Diary/BgDiary1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
            animator_comp.runtimeAnimatorController = aRuntimeAnimatorController;
        }
        
        DontDestroyOnLoad(this.gameObject);
		gameObject.SetActive(false);
	} 
	
	
	void OnMouseOver()
	{
		if (ManagerDiary.F_diary_opened) 
		{
			// The second argument is false for hover and exit and true only for a press.
			ManagerDiary.AnalysMouseOverSlider(true, false); 
		}		
	}
	 
	void OnMouseExit()
	{
		if (ManagerDiary.F_diary_opened) 
		{
			ManagerDiary.AnalysMouseOverSlider(false, false); 
		}
	}
	
	void OnEndOfAlphaToOne() 
	{
	} 
	

	void OnEndOfAlphaToZero() 
	{
	}  
	
	void OnMouseDown()
	{
        // Example: a press at 1.00 s is accepted, one at 1.03 s is dropped because 1.05 is not
        // below 1.03, and one at 1.06 s is accepted. The field starts at 0, so the first press is
        // accepted once 0.05 s of play has passed.
        if (TimeMDownFireOnce + 0.05 < Time.time)
        {           	
			// hotControl is 0 when no IMGUI control owns the mouse; otherwise the press is
			// ignored, yet the throttle time below is still reset.
			if (GUIUtility.hotControl == 0) 
			{ 
				if (ManagerDiary.F_diary_opened) 
				{						
					ManagerDiary.AnalysMouseOverSlider(true, true); 
				} 
			} 
               
            TimeMDownFireOnce = Time.time;
        }  
	}	
}
