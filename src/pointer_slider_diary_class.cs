/*
 * Diary slider pointer. Start records where it was placed, registers with ManagerDiary, adds an
 * Animator with the BgDiary1 controller when missing, then persists across scenes and hides.
 */
using UnityEngine; 

public class pointer_slider_diary_class : MonoBehaviour
{  
    public Vector3 initial_position;    
    Animator animator_comp;
	
	void Start()
	{
		// Read before SetActive(false), so it holds the scene-placed position.
		initial_position = transform.position;
		
		ManagerDiary.SetReferencePointerSlider(this.gameObject); 
	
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
		 
	} 
	

	void OnEndOfAlphaToZero() 
	{
		 
	}   
	 	  
}
