/*
 * Parent object of a diary page whose Animator plays the page slides. Start registers it with
 * ManagerDiary as page 1 or 2 by name and makes sure it has an Animator with the ParentDiary_page1
 * controller. StartAnimOneFrameDelay sets an animator trigger after a delay. The slide-end events
 * then update the diary's pages, slider pointer and mouse lock, and disable the Animator until the
 * next trigger.
 */
using UnityEngine; 
using System.Collections;

public class parent_diary_page_class : MonoBehaviour
{  
    public Vector3 initial_position;
    Animator animator_comp;
        
	void Start()
	{
		initial_position = transform.position;
		
		// Any name other than ParentDiary_page1 registers as page 2; the same name test picks the
		// page index in the slide-end handlers.
		if(gameObject.name == "ParentDiary_page1")
		{
			ManagerDiary.SetReferenceParentDiary1(this.gameObject);
		}
		else
		{
			ManagerDiary.SetReferenceParentDiary2(this.gameObject);  
		}
       
        animator_comp = gameObject.GetComponent<Animator>();
        if (animator_comp == null)
        {
            animator_comp = gameObject.AddComponent<Animator>();
                
            RuntimeAnimatorController aRuntimeAnimatorController = Resources.Load("Animations/Persist/Diary/ParentDiary_page1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
            animator_comp.runtimeAnimatorController = aRuntimeAnimatorController;
        }
        
        DontDestroyOnLoad(this.gameObject);
		gameObject.SetActive(false);
	}
	
    /// <summary>
    /// Must be called while this object is active, since Unity will not start a coroutine on an
    /// inactive GameObject.
    /// </summary>
    public void StartAnimOneFrameDelay(string flag)
    {
        StartCoroutine(ProcessStartAnim(flag));
    }   
    
    IEnumerator ProcessStartAnim(string flag)
    {     
        // Waits one frame, then 0.05 × 60 = 3 seconds more, before the trigger is set.
        yield return null;
        yield return new WaitForSeconds(0.05f*60);

        // Each slide-end handler disables the Animator, so it is enabled again here before the
        // trigger.
        animator_comp.enabled = true;

        animator_comp.SetTrigger(flag); 
    }
     
	void OnEndSlideRight() 
	{	
		if(this.gameObject.name == "ParentDiary_page1")
		{
			ManagerDiary.DeactivatePageAfterSlide(1);
		}
		else
		{
			ManagerDiary.DeactivatePageAfterSlide(2);
		}
		// After the page is deactivated, the full mouse lock is released and the sliding flag
		// cleared, which lets another slide start.
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null); 
		ManagerDiary.F_diary_sliding = false; 
        animator_comp.enabled = false;                
	} 

	void OnEndSlideRightFromLeft() 
	{
		// Unlike OnEndSlideRight, this only updates the slider pointer and disables the Animator;
		// the page, mouse lock and sliding flag are left alone.
		ManagerDiary.UpdateSliderPointer();  
        animator_comp.enabled = false;        
	}

	void OnEndSlideLeft() 
	{	 
		if(this.gameObject.name == "ParentDiary_page1")
		{
			ManagerDiary.DeactivatePageAfterSlide(1);
		}
		else
		{
			ManagerDiary.DeactivatePageAfterSlide(2);
		}
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null); 
		ManagerDiary.F_diary_sliding = false;  
        animator_comp.enabled = false;          
	}

	void OnEndSlideLeftFromRight() 
	{
		// Same as OnEndSlideRightFromLeft: only the pointer update and Animator shutdown.
		ManagerDiary.UpdateSliderPointer(); 
        animator_comp.enabled = false;  
	}
}
