/*
 * Diary picture. Start stores its starting position and registers with ManagerDiary as picture 1
 * or 2 by name. It adds an Animator with the BgDiary1 controller when none exists, then persists
 * across scenes and hides.
 */
using UnityEngine; 

public class pict_diary_class : MonoBehaviour
{   
    public Vector3 initial_position;
    Animator animator_comp;
	
	void Start()
	{
		initial_position = transform.position;
		
		// Any name other than PicDiary1 registers as the second picture.
		if(gameObject.name == "PicDiary1")
		{
			ManagerDiary.SetReferencePict1(this.gameObject);
		}
		else
		{
			ManagerDiary.SetReferencePict2(this.gameObject); 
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
	} 
	

	void OnEndOfAlphaToZero() 
	{
	}   
}
