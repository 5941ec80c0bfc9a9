/*
 * Diary background whose animation end events drive the diary's open and close state. Start
 * records its starting position, registers with ManagerDiary by object name, ensures an Animator,
 * then persists and hides. When the fade-in ends it swaps the mouse locking and marks the diary
 * opened. When the fade-out ends it marks the diary closed and hides its visible objects and text,
 * then turns off the diary camera and interface mask.
 */
using UnityEngine; 

public class bg_diary_class : MonoBehaviour
{   
    public Vector3 initial_position;
    Animator animator_comp;
	
	void Start()
	{
		initial_position = transform.position;
		
		// Any name other than BgDiary1 registers as the second background.
		if(gameObject.name == "BgDiary1")
		{
			ManagerDiary.SetReferenceBgDiary1(this.gameObject); 		
		}
		else
		{
			ManagerDiary.SetReferenceBgDiary2(this.gameObject);
		}
        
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
    
	void OnEndOfAlphaToOne() 
	{	
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		// The full mouse lock is released first, then replaced by the except_diary lock for as
		// long as the diary stays open.
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.except_diary, null);
			
		ManagerDiary.F_diary_opening = false;
		ManagerDiary.F_diary_opened = true;  
	} 
	
	void OnEndOfAlphaToZero() 
	{
        // All four state flags are set together so that only F_diary_closed stays true after the
        // fade-out.
        ManagerDiary.F_diary_opened = false;
        ManagerDiary.F_diary_opening = false;
        ManagerDiary.F_diary_closing = false;
        ManagerDiary.F_diary_closed = true;

        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);      

		// Objects are deactivated before the list is emptied; clearing it first would leave them
		// shown with nothing tracking them.
		foreach(GameObject obj in ManagerDiary.ListVisibleOpenedObjects)
		{		
			obj.SetActive(false);
		}				
		
		ManagerDiary.DisableAllTextString();		
		// RemoveRange from 0 over Count empties the list for the next opening.
		ManagerDiary.ListVisibleOpenedObjects.RemoveRange(0, ManagerDiary.ListVisibleOpenedObjects.Count); 
		
		ManagerGlobaLFunc.PDiaryCamera.enabled = false;
		ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.diary);
		ManagerGlobaLFunc.OnDiaryClosedHandler();			
	}
}
