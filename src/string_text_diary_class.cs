/*
 * Text mesh used for the diary page numbers, the slider label and page rows, with frame-stepped
 * alpha fades. Start records its position, registers with ManagerDiary by object name, then
 * persists across scenes and hides. StartToAlphaOne and StartToAlphaZero each run a coroutine that
 * steps the TextMesh alpha over 18 frames, keeping its RGB.
 */
using UnityEngine; 
using System.Collections;
using System.Collections.Generic;

public class string_text_diary_class : MonoBehaviour
{
	static private Dictionary<string, int> dn;
    public Vector3 initial_position;
    /// <summary>
    /// Shared by both fades; each start resets it to 0, so a fade started while the other still
    /// runs advances the same counter.
    /// </summary>
    int CountStepTranspar;
    TextMesh textmesh_comp;
    
	void Start() 
	{  
		initial_position = transform.position;  
		
		textmesh_comp = gameObject.GetComponent<TextMesh>();
		DontDestroyOnLoad(this.gameObject); 
		
		switch(gameObject.name)
		{
			case "NumDiaryPage1L":
			{
				ManagerDiary.SetReferencePage1LNumber(this.gameObject); 				
				break;
			}
			case "NumDiaryPage1R":
			{ 
				ManagerDiary.SetReferencePage1RNumber(this.gameObject); 								
				break;
			}
			case "NumDiaryPage2L":
			{
				ManagerDiary.SetReferencePage2LNumber(this.gameObject); 							
				break;
			}
			case "NumDiaryPage2R":
			{
				ManagerDiary.SetReferencePage2RNumber(this.gameObject); 
				break;
			}
			case "Label_Num_slider_diary":
			{
				ManagerDiary.SetReferenceTextDescSlider(this.gameObject); 
				break;
			}
			// Any name not matched above registers as a page 1 row.
			default:
			{ 
				ManagerDiary.SetReferenceRowTextPage1(this.gameObject); 				
				break;
			}
		} 
		
		gameObject.SetActive(false);		  
	} 

	
	/// <summary>
	/// Relies on textmesh_comp from Start and needs the object active for the coroutine to start.
	/// </summary>
	public void StartToAlphaOne() 	
	{ 
		CountStepTranspar = 0; 
		StartCoroutine(AlphaToOneProcess()); 
	}
	
	IEnumerator AlphaToOneProcess()	
	{  
		while(true)
		{ 	
			CountStepTranspar++;
			Color ccolor = textmesh_comp.color;
			
			// Step k sets alpha to k/18, so step 9 gives 0.5; step 18 sets exactly 1 and ends,
			// making the fade 18 steps long.
			if(CountStepTranspar >= 18)
			{ 
				ccolor.a = 1.0f;
				textmesh_comp.color = ccolor;	
				break;
			}   
			ccolor.a = (float)CountStepTranspar/18.0f;
			textmesh_comp.color = ccolor; 
			yield return null; 
		}			
	} 	
	  
	
	
	
	public void StartToAlphaZero() 	
	{   
		CountStepTranspar = 0; 
		StartCoroutine(AlphaToZeroProcess());	
	}

   	IEnumerator AlphaToZeroProcess()	
	{  
		while(true)
		{ 	
			CountStepTranspar++; 
			Color ccolor = textmesh_comp.color;
			
			if(CountStepTranspar >= 18)
			{ 
				ccolor.a = 0.0f;
				textmesh_comp.color = ccolor;	 
				break;
			} 
			// Mirrors the fade-in: step 9 gives (18 - 9)/18 = 0.5, and step 18 sets exactly 0.
			ccolor.a = (float)(18 - CountStepTranspar)/18.0f;
			textmesh_comp.color = ccolor;  
			yield return null; 
		}			
	} 	
	  
}
