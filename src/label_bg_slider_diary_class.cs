/*
 * Background of the diary slider label. Start stores its starting position, registers with
 * ManagerDiary, adds an Animator with the BgDiary1 controller if none exists, then persists across
 * scenes and hides.
 */
using UnityEngine; 

public class label_bg_slider_diary_class : MonoBehaviour
{   
    public Vector3 initial_position;    
    Animator animator_comp;
	
	void Start()
	{
		// The position is captured before the object is hidden, so it is the position placed in
		// the scene.
		initial_position = transform.position; 

		ManagerDiary.SetReferenceBgDescSlider(this.gameObject); 
        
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
