/*
 * Builds three pages of word-wrapped help text under this frame and pages through them. help_begin
 * runs once, reading each text from a minigame_help XML tag. For every wrapped line it clones a
 * row template into a per-section list, and then hides all rows. start_page shows page one, and
 * each next_page call swaps the current page's rows and pictures for the next. The call after page
 * three hides the frame and starts the timer on time_obj.
 */
using UnityEngine;
using System.Collections.Generic;

public class sc01_help_class : MonoBehaviour {

	/// <summary>
	/// Must carry sc01_time_class; its start_timer runs when next_page closes the help after page
	/// three.
	/// </summary>
	public GameObject  time_obj;

	/// <summary>
	/// Row templates, one per text section; each wrapped line is a clone of one, and it needs a
	/// TextMesh and MeshRenderer because the loop writes the text and measures the width through
	/// them.
	/// </summary>
	public GameObject  help_stroka_1;
	public GameObject  help_stroka_2;
	public GameObject  help_stroka_4;
	public GameObject  help_stroka_6;
	
	/// <summary>
	/// Pictures for page one, shown by start_page and hidden when next_page moves to page two.
	/// </summary>
	public GameObject help_pict_1_1;
	public GameObject help_pict_1_2;
	public GameObject help_pict_1_3;
	
	public GameObject help2_stroka_1;
	public GameObject help2_stroka_2;
	public GameObject help2_stroka_3;
		
	/// <summary>
	/// Pictures for page two, shown as a set on entering page two and hidden as a set on entering
	/// page three.
	/// </summary>
	public GameObject help_pict_2_1;
	public GameObject help_pict_2_2;
	public GameObject help_pict_2_3;
	public GameObject help_pict_2_4;
	public GameObject help_pict_2_5;
	public GameObject help_pict_2_6;
	public GameObject help_pict_2_7;
	public GameObject help_pict_2_8;
	public GameObject help_pict_2_9;
	public GameObject help_pict_2_10;
	
	public GameObject help3_stroka_1;

	/// <summary>
	/// Page three pictures, hidden again when next_page wraps round to close the help.
	/// </summary>
	public GameObject help_pict_3_1;
	public GameObject help_pict_3_2;

	/// <summary>
	/// Cloned rows for each section in top-to-bottom order; help_begin replaces these with new
	/// lists and fills them, and the paging methods only toggle what they hold. A section whose XML
	/// read fails leaves its list empty.
	/// </summary>
	public List<GameObject> List_help_stroka_1;
	public List<GameObject> List_help_stroka_2;
	public List<GameObject> List_help_stroka_4;
	public List<GameObject> List_help_stroka_6;
	
	public List<GameObject> List_help2_stroka_1;
	public List<GameObject> List_help2_stroka_2;
	public List<GameObject> List_help2_stroka_3;
	
	public List<GameObject> List_help3_stroka_1;
	
	/// <summary>
	/// Current page, 1 to 3 while the help is open; 0 until help_begin or start_page sets it.
	/// </summary>
	int num_page = 0;
	
	/// <summary>
	/// Its TextMesh shows num_page; next_page never writes 4 there because it closes the help
	/// instead.
	/// </summary>
	public GameObject digit_num_page;
	
	/// <summary>
	/// Scratch state shared by every wrap section in help_begin: the raw text, its words split on
	/// single spaces, the row text being tried and the last row text that fitted.
	/// </summary>
	string text_atrrib;
	string[] bufWords;
	string firstStepinRow;
	string secondStepinRow;
	/// <summary>
	/// Row width limit in world units, compared with the row's renderer bounds. It is static, so
	/// all instances share it, and help_begin reassigns it before some sections while the others
	/// inherit the last value.
	/// </summary>
	static float maxSizeHelpTextMg = 1.0f;
	/// <summary>
	/// i counts rows in the current section and sets their vertical offset. j is the index of the
	/// next word not yet placed. k scans words and ends the outer wrap loop once it reaches the
	/// word count.
	/// </summary>
	int i = 0;
	int j = 0;
	int k = 0;
	GameObject gObj;
	Vector3 pos_v3;
	SpriteRenderer spRendFrame;
	/// <summary>
	/// Set to 1 by the first help_begin, so later calls return at once instead of cloning a second
	/// set of rows.
	/// </summary>
	int posetili = 0;
	
	void Start () {
	
	}

	
	/// <summary>
	/// Builds all rows hidden; start_page has to be called afterwards to show page one.
	/// </summary>
	public void help_begin (){
		
		if(posetili == 1){ return;}
		posetili = 1;
		
		num_page = 1;
		digit_num_page.GetComponent <TextMesh > ().text = num_page.ToString();
	
		List_help_stroka_1 = new List<GameObject> ();
		List_help_stroka_2 = new List<GameObject> ();
		List_help_stroka_4 = new List<GameObject> ();
		List_help_stroka_6 = new List<GameObject> ();
	
		List_help2_stroka_1 = new List<GameObject> ();
		List_help2_stroka_2 = new List<GameObject> ();
		List_help2_stroka_3 = new List<GameObject> ();
		
		List_help3_stroka_1 = new List<GameObject> ();
		
		// The frame's bounds give its height; half of it above the centre is the top edge from
		// which every row is offset downward.
		spRendFrame = gameObject.GetComponent<SpriteRenderer>();
		
		// Limit for the first section; the second section lowers it, and sections 4 and 6 keep
		// that lowered value.
		maxSizeHelpTextMg = 6.534f;
		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka1");
		// When the tag cannot be read the whole section is skipped and its list stays empty.
		if(xml_processing.GetLastXmlOperState())
		{ 
			text_atrrib  = xml_processing.GetXmlAttrValue("text");
						
			// Split on one space turns doubled spaces into empty words, and an empty first word is
			// replaced by the next one. An empty attribute still yields one word, so one blank row
			// is made.
			bufWords = text_atrrib.Split(' ');
			
			i=0;
			j=0;k=0;
			if(bufWords.Length > 0){
			
				// Each pass makes one row; the loop ends when the inner loop ran past the last
				// word instead of breaking on an overflow.
				while(k<bufWords.Length) {
					
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;
					
					gObj = (GameObject)(Instantiate(help_stroka_1));
					// Removed before the clone is activated on the next line, so with an inactive
					// template that component never runs on the clone.
					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					
					gObj.SetActive(true);
					TextMesh textMesh = gObj.GetComponent <TextMesh>();
					textMesh.text = string.Empty ;
					MeshRenderer meshRenderer = gObj.GetComponent<MeshRenderer>();									
					
					List_help_stroka_1.Add(gObj);

					pos_v3 = gameObject.transform.position;
					// Rows step 0.24 down from 0.55 below the frame top; for example row 2 sits
					// 0.55 + 0.48 = 1.03 below it.
					pos_v3.y += spRendFrame.bounds.size.y/2.0f - 0.55f - 0.24f*i;
					pos_v3.z -= 1.0f;
					
					gObj.transform.position = pos_v3;
					// Position is set first in world space; assigning parent keeps that world
					// position, and the row then moves with the frame.
					gObj.transform.parent = gameObject.transform;
					
					// Starts at j, the first word the previous row did not take. Example: if "w1
					// w2" fits but "w1 w2 w3" is too wide, this row shows "w1 w2", j becomes 2 and
					// the break leaves k at 2, so the next row starts with w3.
					for(k = j; k < bufWords.Length; k++)
					{
						if(string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];
						
						// The width is read back from the MeshRenderer after each assignment, so
						// the candidate text has to be on the mesh before the test.
						textMesh.text = firstStepinRow;

						// A word that alone is wider than the limit is still placed, on a row of
						// its own, so j always advances.
						if(meshRenderer.bounds.size.x < maxSizeHelpTextMg || string.IsNullOrEmpty(secondStepinRow)){
							j++;
							secondStepinRow = firstStepinRow;
						}else{
							// Restores the last text that fitted before leaving; k stays below the
							// word count, so the while loop makes another row.
							textMesh.text = secondStepinRow;
							break;
						}
					}

					i++;
				}
				
			}else{
				Debug.Log("NO XML");
			}
		}
		
		// Limit for the second section; sections 4 and 6 also use it, because nothing resets it
		// before them.
		maxSizeHelpTextMg = 4.554f;
		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka2");
		if(xml_processing.GetLastXmlOperState())
		{ 
			text_atrrib  = xml_processing.GetXmlAttrValue("text");
						
			bufWords = text_atrrib.Split(' ');
			
			i=0;
			j=0;k=0;
			if(bufWords.Length > 0){
			
				while(k<bufWords.Length) {
					
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;
					
					gObj = (GameObject)(Instantiate(help_stroka_2));
					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					gObj.SetActive(true);
					TextMesh textMesh = gObj.GetComponent <TextMesh>();
					textMesh.text = string.Empty ;
					MeshRenderer meshRenderer = gObj.GetComponent<MeshRenderer>();									
					
					List_help_stroka_2.Add(gObj);

					pos_v3 = gameObject.transform.position;
					// Sections 2, 4 and 6 are shifted 0.71 right of the frame centre; sections
					// without this line stay centred.
					pos_v3.x += 0.71f;
					// First row of this section starts 0.5 + 1.82 = 2.32 below the frame top.
					pos_v3.y += spRendFrame.bounds.size.y/2.0f - 0.5f - 1.82f - 0.24f*i;
					pos_v3.z -= 1.0f;
					
					gObj.transform.position = pos_v3;
					gObj.transform.parent = gameObject.transform;
					
					for(k = j; k < bufWords.Length; k++)
					{
						if(string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];
						
						textMesh.text = firstStepinRow;

						if(meshRenderer.bounds.size.x < maxSizeHelpTextMg || string.IsNullOrEmpty(secondStepinRow)){
							j++;
							secondStepinRow = firstStepinRow;
						}else{
							textMesh.text = secondStepinRow;
							break;
						}
					}
					
					i++;
				}
				
			}else{
				Debug.Log("NO XML");
			}
		}
		
		
		// Wrapped against the 4.554 limit left over from the second section.
		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka4");
		if(xml_processing.GetLastXmlOperState())
		{ 
			text_atrrib  = xml_processing.GetXmlAttrValue("text");
			
			bufWords = text_atrrib.Split(' ');
			i=0;
			j=0;k=0;
			if(bufWords.Length > 0){
				
				while(k<bufWords.Length) {
					
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;
					
					gObj = (GameObject)(Instantiate(help_stroka_4));
					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					gObj.SetActive(true);
					TextMesh textMesh = gObj.GetComponent <TextMesh>();
					textMesh.text = string.Empty ;
					MeshRenderer meshRenderer = gObj.GetComponent<MeshRenderer>();									
					
					List_help_stroka_4.Add(gObj);
					
					pos_v3 = gameObject.transform.position;
					pos_v3.x += 0.71f;
					// First row starts 0.5 + 3.15 = 3.65 below the frame top.
					pos_v3.y += spRendFrame.bounds.size.y/2.0f - 0.5f - 3.15f - 0.24f*i;
					pos_v3.z -= 1.0f;
					
					gObj.transform.position = pos_v3;
					gObj.transform.parent = gameObject.transform;
					
					for(k = j; k < bufWords.Length; k++)
					{
						if(string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];
						
						textMesh.text = firstStepinRow;
						
						if(meshRenderer.bounds.size.x < maxSizeHelpTextMg || string.IsNullOrEmpty(secondStepinRow)){
							j++;
							secondStepinRow = firstStepinRow;
						}else{
							textMesh.text = secondStepinRow;
							break;
						}
					}
					
					i++;
				}
				
			}else{
				Debug.Log("NO XML");
			}
		}
		
		// Also wrapped against the 4.554 limit.
		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka6");
		if(xml_processing.GetLastXmlOperState())
		{ 
			text_atrrib  = xml_processing.GetXmlAttrValue("text");
			
			bufWords = text_atrrib.Split(' ');
			i=0;
			j=0;k=0;
			if(bufWords.Length > 0){
				
				while(k<bufWords.Length) {
					
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;
					
					gObj = (GameObject)(Instantiate(help_stroka_6));
					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					gObj.SetActive(true);
					TextMesh textMesh = gObj.GetComponent <TextMesh>();
					textMesh.text = string.Empty ;
					MeshRenderer meshRenderer = gObj.GetComponent<MeshRenderer>();									
					
					List_help_stroka_6.Add(gObj);
					
					pos_v3 = gameObject.transform.position;
					pos_v3.x += 0.71f;
					// First row starts 0.5 + 4.44 = 4.94 below the frame top.
					pos_v3.y += spRendFrame.bounds.size.y/2.0f - 0.5f - 4.44f - 0.24f*i;
					pos_v3.z -= 1.0f;
					
					gObj.transform.position = pos_v3;
					gObj.transform.parent = gameObject.transform;
					
					for(k = j; k < bufWords.Length; k++)
					{
						if(string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];
						
						textMesh.text = firstStepinRow;
						
						if(meshRenderer.bounds.size.x < maxSizeHelpTextMg || string.IsNullOrEmpty(secondStepinRow)){
							j++;
							secondStepinRow = firstStepinRow;
						}else{
							textMesh.text = secondStepinRow;
							break;
						}
					}
					
					i++;
				}
				
			}else{
				Debug.Log("NO XML");
			}
		}
		
		
		// Back to the wider limit for every page two and page three section.
		maxSizeHelpTextMg = 6.534f;
		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help2_stroka1");
		if(xml_processing.GetLastXmlOperState())
		{ 
			text_atrrib  = xml_processing.GetXmlAttrValue("text");
						
			bufWords = text_atrrib.Split(' ');
			
			i=0;
			j=0;k=0;
			if(bufWords.Length > 0){
			
				while(k<bufWords.Length) {
					
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;
					
					gObj = (GameObject)(Instantiate(help2_stroka_1));
					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					gObj.SetActive(true);
					TextMesh textMesh = gObj.GetComponent <TextMesh>();
					textMesh.text = string.Empty ;
					MeshRenderer meshRenderer = gObj.GetComponent<MeshRenderer>();									
					
					List_help2_stroka_1.Add(gObj);

					pos_v3 = gameObject.transform.position;
					// Same top offset as section one, since page one and page two rows are never
					// shown together.
					pos_v3.y += spRendFrame.bounds.size.y/2.0f - 0.55f - 0.24f*i;
					pos_v3.z -= 1.0f;
					
					gObj.transform.position = pos_v3;
					gObj.transform.parent = gameObject.transform;
					
					for(k = j; k < bufWords.Length; k++)
					{
						if(string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];
						
						textMesh.text = firstStepinRow;

						if(meshRenderer.bounds.size.x < maxSizeHelpTextMg || string.IsNullOrEmpty(secondStepinRow)){
							j++;
							secondStepinRow = firstStepinRow;
						}else{
							textMesh.text = secondStepinRow;
							break;
						}
					}
					
					i++;
				}
				
			}else{
				Debug.Log("NO XML");
			}
		}
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help2_stroka2");
		if(xml_processing.GetLastXmlOperState())
		{ 
			text_atrrib  = xml_processing.GetXmlAttrValue("text");
						
			bufWords = text_atrrib.Split(' ');
			
			i=0;
			j=0;k=0;
			if(bufWords.Length > 0){
			
				while(k<bufWords.Length) {
					
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;
					
					gObj = (GameObject)(Instantiate(help2_stroka_2));
					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					gObj.SetActive(true);
					TextMesh textMesh = gObj.GetComponent <TextMesh>();
					textMesh.text = string.Empty ;
					MeshRenderer meshRenderer = gObj.GetComponent<MeshRenderer>();									
					
					List_help2_stroka_2.Add(gObj);

					pos_v3 = gameObject.transform.position;
					// First row starts 0.55 + 2.15 = 2.7 below the frame top.
					pos_v3.y += spRendFrame.bounds.size.y/2.0f - 0.55f - 2.15f - 0.24f*i;
					pos_v3.z -= 1.0f;
					
					gObj.transform.position = pos_v3;
					gObj.transform.parent = gameObject.transform;
					
					for(k = j; k < bufWords.Length; k++)
					{
						if(string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];
						
						textMesh.text = firstStepinRow;

						if(meshRenderer.bounds.size.x < maxSizeHelpTextMg || string.IsNullOrEmpty(secondStepinRow)){
							j++;
							secondStepinRow = firstStepinRow;
						}else{
							textMesh.text = secondStepinRow;
							break;
						}
					}
					
					i++;
				}
				
			}else{
				Debug.Log("NO XML");
			}
		}
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help2_stroka3");
		if(xml_processing.GetLastXmlOperState())
		{ 
			text_atrrib  = xml_processing.GetXmlAttrValue("text");
			
			bufWords = text_atrrib.Split(' ');
			
			i=0;
			j=0;k=0;
			if(bufWords.Length > 0){
				
				while(k<bufWords.Length) {
					
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;
					
					gObj = (GameObject)(Instantiate(help2_stroka_3));
					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					gObj.SetActive(true);
					TextMesh textMesh = gObj.GetComponent <TextMesh>();
					textMesh.text = string.Empty ;
					MeshRenderer meshRenderer = gObj.GetComponent<MeshRenderer>();									
					
					List_help2_stroka_3.Add(gObj);
					
					pos_v3 = gameObject.transform.position;
					// First row starts 0.55 + 4.08 = 4.63 below the frame top.
					pos_v3.y += spRendFrame.bounds.size.y/2.0f - 0.55f - 4.08f - 0.24f*i;
					pos_v3.z -= 1.0f;
					
					gObj.transform.position = pos_v3;
					gObj.transform.parent = gameObject.transform;
					
					for(k = j; k < bufWords.Length; k++)
					{
						if(string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];
						
						textMesh.text = firstStepinRow;
						
						if(meshRenderer.bounds.size.x < maxSizeHelpTextMg || string.IsNullOrEmpty(secondStepinRow)){
							j++;
							secondStepinRow = firstStepinRow;
						}else{
							textMesh.text = secondStepinRow;
							break;
						}
					}
					
					i++;
				}
				
			}else{
				Debug.Log("NO XML");
			}
		}
		
		
		// Page three text, still wrapped against the 6.534 limit set for page two.
		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help3_stroka1");
		if(xml_processing.GetLastXmlOperState())
		{ 
			text_atrrib  = xml_processing.GetXmlAttrValue("text");
						
			bufWords = text_atrrib.Split(' ');
			
			i=0;
			j=0;k=0;
			if(bufWords.Length > 0){
			
				while(k<bufWords.Length) {
					
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;
					
					gObj = (GameObject)(Instantiate(help3_stroka_1));
					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					gObj.SetActive(true);
					TextMesh textMesh = gObj.GetComponent <TextMesh>();
					textMesh.text = string.Empty ;
					MeshRenderer meshRenderer = gObj.GetComponent<MeshRenderer>();									
					
					List_help3_stroka_1.Add(gObj);

					pos_v3 = gameObject.transform.position;
					// Same top offset as the first sections of pages one and two; only one page is
					// visible at a time.
					pos_v3.y += spRendFrame.bounds.size.y/2.0f - 0.55f - 0.24f*i;
					pos_v3.z -= 1.0f;
					
					gObj.transform.position = pos_v3;
					gObj.transform.parent = gameObject.transform;
					
					for(k = j; k < bufWords.Length; k++)
					{
						if(string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];
						
						textMesh.text = firstStepinRow;

						if(meshRenderer.bounds.size.x < maxSizeHelpTextMg || string.IsNullOrEmpty(secondStepinRow)){
							j++;
							secondStepinRow = firstStepinRow;
						}else{
							textMesh.text = secondStepinRow;
							break;
						}
					}

					i++;
				}
				
			}else{
				Debug.Log("NO XML");
			}
		}
		
		
		// Rows were activated while being measured, so all are hidden here until start_page or
		// next_page shows the right page.
		foreach(GameObject go in List_help_stroka_1)
			go.SetActive(false);
		
		foreach(GameObject go in List_help_stroka_2)
			go.SetActive(false);
			
		foreach(GameObject go in List_help_stroka_4)
			go.SetActive(false);
			
		foreach(GameObject go in List_help_stroka_6)
			go.SetActive(false);
		
		
		foreach(GameObject go in List_help2_stroka_1)
			go.SetActive(false);
			
		foreach(GameObject go in List_help2_stroka_2)
			go.SetActive(false);
		
		foreach(GameObject go in List_help2_stroka_3)
			go.SetActive(false);
		
		foreach(GameObject go in List_help3_stroka_1)
			go.SetActive(false);
	}
	

	
	/// <summary>
	/// Shows page one rows and pictures, hides page two and three rows, and resets the counter;
	/// page two and three pictures are not touched here.
	/// </summary>
	public void start_page (){
		num_page = 1;
		digit_num_page.GetComponent <TextMesh > ().text = num_page.ToString();
		
		help_pict_1_1.SetActive(true);
		help_pict_1_2.SetActive(true);
		help_pict_1_3.SetActive(true);
		
		foreach(GameObject go in List_help_stroka_1)
			go.SetActive(true);		
		foreach(GameObject go in List_help_stroka_2)
			go.SetActive(true);		
		foreach(GameObject go in List_help_stroka_4)
			go.SetActive(true);		
		foreach(GameObject go in List_help_stroka_6)
			go.SetActive(true);
		
		foreach(GameObject go in List_help2_stroka_1)
			go.SetActive(false);		
		foreach(GameObject go in List_help2_stroka_2)
			go.SetActive(false);		
		foreach(GameObject go in List_help2_stroka_3)
			go.SetActive(false);
		
		foreach(GameObject go in List_help3_stroka_1)
			go.SetActive(false);
	}
	
	/// <summary>
	/// Advances one page; a value other than 2, 3 or 4 after the increment changes nothing, so a
	/// call before help_begin just moves 0 to 1.
	/// </summary>
	public void next_page (){
		num_page++;
		
		// Leaving page one: its rows and pictures are swapped for page two's, and the digit is
		// updated.
		if(num_page == 2){
			foreach(GameObject go in List_help_stroka_1)
				go.SetActive(false);
			foreach(GameObject go in List_help_stroka_2)
				go.SetActive(false);
			foreach(GameObject go in List_help_stroka_4)
				go.SetActive(false);
			foreach(GameObject go in List_help_stroka_6)
				go.SetActive(false);
			
			foreach(GameObject go in List_help2_stroka_1)
				go.SetActive(true);		
			foreach(GameObject go in List_help2_stroka_2)
				go.SetActive(true);			
			foreach(GameObject go in List_help2_stroka_3)
				go.SetActive(true);
			
			digit_num_page.GetComponent <TextMesh > ().text = num_page.ToString();
			
			help_pict_1_1.SetActive(false);
			help_pict_1_2.SetActive(false);
			help_pict_1_3.SetActive(false);
			
			help_pict_2_1.SetActive(true);
			help_pict_2_2.SetActive(true);
			help_pict_2_3.SetActive(true);
			help_pict_2_4.SetActive(true);
			help_pict_2_5.SetActive(true);
			help_pict_2_6.SetActive(true);
			help_pict_2_7.SetActive(true);
			help_pict_2_8.SetActive(true);			
			help_pict_2_9.SetActive(true);
			help_pict_2_10.SetActive(true);
		}

		// Leaving page two: page three shows only its help3 rows and two pictures.
		if(num_page == 3){
			foreach(GameObject go in List_help2_stroka_1)
				go.SetActive(false);		
			foreach(GameObject go in List_help2_stroka_2)
				go.SetActive(false);			
			foreach(GameObject go in List_help2_stroka_3)
				go.SetActive(false);
			
			foreach(GameObject go in List_help3_stroka_1)
				go.SetActive(true);
				
			digit_num_page.GetComponent <TextMesh > ().text = num_page.ToString();
			
			help_pict_2_1.SetActive(false);
			help_pict_2_2.SetActive(false);
			help_pict_2_3.SetActive(false);
			help_pict_2_4.SetActive(false);
			help_pict_2_5.SetActive(false);
			help_pict_2_6.SetActive(false);
			help_pict_2_7.SetActive(false);
			help_pict_2_8.SetActive(false);
			help_pict_2_9.SetActive(false);
			help_pict_2_10.SetActive(false);
			
			help_pict_3_1.SetActive(true);
			help_pict_3_2.SetActive(true);
		}
		
		// After page three the help closes: the counter resets so the next cycle begins at page
		// one, and page three is hidden. The digit stays at 3 until start_page rewrites it.
		if(num_page == 4){
			num_page = 1;
			
			help_pict_3_1.SetActive(false);
			help_pict_3_2.SetActive(false);
			
			foreach(GameObject go in List_help3_stroka_1)
				go.SetActive(false);
				
			// Execution continues after this object is deactivated, so the timer below still
			// starts.
			gameObject.SetActive(false);
			
			time_obj.GetComponent<sc01_time_class>().start_timer();
		}
	}
	
	/// <summary>
	/// Releases the full mouse lock through ControlMouseEvents, passing null as the second
	/// argument.
	/// </summary>
	void unlock(){
	
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);

	}
	
	void Update () {
	}
}
