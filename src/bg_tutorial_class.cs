/*
 * Shows a tutorial window whose text comes from the tutorial XML and is word-wrapped across
 * BufTextObj lines by measuring rendered width. The window is placed at a given spot, with either
 * a pointing arrow or OK/Cancel buttons, and fades in over def_time_oper while all mouse input is
 * locked. StartCloseTutorial fades it out. Update then unlocks input, calls
 * OnTutorialClosedHandler with the pressed button name and hides the window. FastCloseTutorial
 * hides it at once with no fade and no handler call. Start must run first, because it caches the
 * background renderer and the wrap width.
 */
using UnityEngine;

public class bg_tutorial_class : MonoBehaviour
{
	public GameObject[] BufTextObj;
	public GameObject ObjArrow;
	public GameObject ObjBtnOk;
	public GameObject ObjBtnCancel;
	
	/// <summary>
	/// Length in seconds of both the fade-in and the fade-out.
	/// </summary>
	private const float def_time_oper = 0.3f;
	
	/// <summary>
	/// Each public method leaves at most one of these flags true, and Update uses them to choose
	/// the fade direction.
	/// </summary>
	private bool b_opening;
	private bool b_closing;
	
	private SpriteRenderer spRendBg;
	
	private float StartTime;
	/// <summary>
	/// Wrap limit for every line, taken from the first line's rendered width as set up in the
	/// scene.
	/// </summary>
	private float maxTextWidth;
	
	/// <summary>
	/// Kept until the fade-out ends, then passed to OnTutorialClosedHandler.
	/// </summary>
	private string btnTutPressedName = string.Empty;
	
	void Start()
	{
		this.b_opening = false;
		this.b_closing = false;
		
		this.spRendBg = GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		// Measured before any tutorial text replaces the line's initial content.
		this.maxTextWidth = BufTextObj[0].GetComponent<MeshRenderer>().bounds.size.x;
		
		ManagerDialog.SetReferenceObjBgTutor(this.gameObject);
		
		this.gameObject.SetActive(false);
		this.ObjArrow.SetActive(false);
		this.ObjBtnOk.SetActive(false);
		this.ObjBtnCancel.SetActive(false);
		
		DontDestroyOnLoad(this.gameObject);
		DontDestroyOnLoad(this.ObjArrow);
		for (int a = 0; a < this.BufTextObj.Length; a++)
		{
			DontDestroyOnLoad(this.BufTextObj[a]);
		}
	}
	
	public void StartOpenTutorial(string tag_name, Vector2 win_pos_v2, Vector2 arrow_pos_v2, Vector3 arrow_angle_v3, bool b_OkCancelEnabled)
	{
		// An empty tag name, a failed XML read or an empty text attribute leaves the window as it
		// was, with no fade and no lock.
		if (tag_name != string.Empty)
		{
			string val = string.Empty;
			xml_processing.ReadTagFromXmlFile(En_typeXml.tutorial, tag_name);
			if (xml_processing.GetLastXmlOperState())
			{
				val = xml_processing.GetXmlAttrValue("text");
			}
			
			if (!string.IsNullOrEmpty(val))
			{
				// Split on single spaces, so two spaces in a row give an empty word.
				string[] bufStr = val.Split(new char[]{' '});
				
				
				// All lines are cleared so lines the new text does not reach stay blank.
				for (int a = 0; a < this.BufTextObj.Length; ++a)
				{
					this.BufTextObj[a].GetComponent<TextMesh>().text = string.Empty;
				}
				
				
				string cur_str;
				int cur_word;
				int next_word = 0;
				
				// Greedy wrap: each line takes words while its rendered width stays below
				// maxTextWidth. The word that overflows is removed and becomes the first word of
				// the next line through next_word. Words left after the last line are not shown.
				for (int line = 0; line < this.BufTextObj.Length; ++line)
				{
					cur_str = string.Empty;
					string prev_str = string.Empty;
					
					TextMesh curTextMesh = this.BufTextObj[line].GetComponent<TextMesh>();
					MeshRenderer curMeshRend = this.BufTextObj[line].GetComponent<MeshRenderer>();
					
					for (cur_word = next_word; cur_word < bufStr.Length; ++cur_word)
					{					
						if (cur_str == string.Empty)
						{
							cur_str = bufStr[cur_word];
						}
						else
						{
							cur_str += " " + bufStr[cur_word];
						}
						
						
						// The candidate text is assigned first so the bounds check below measures
						// it.
						curTextMesh.text = cur_str;
						
						// A single word wider than the limit is still placed, on a line of its
						// own, so next_word always moves on.
						if (curMeshRend.bounds.size.x < this.maxTextWidth || prev_str == string.Empty)
						{
							next_word++;
							prev_str = cur_str;
						}
						else
						{
							curTextMesh.text = prev_str;
							break;
						}
					}
				}
				
				
				
				// process window
				Vector3 winPosT = this.gameObject.transform.position;
		
				// Only x and y are taken from the argument; z keeps the window's current depth.
				winPosT.x = win_pos_v2.x;
				winPosT.y = win_pos_v2.y;
				
				this.gameObject.transform.position = winPosT;
				
				// process arrow
				if (!b_OkCancelEnabled)
				{
					this.ObjArrow.SetActive(true);
					winPosT = this.ObjArrow.transform.position;
			
					winPosT.x = arrow_pos_v2.x;
					winPosT.y = arrow_pos_v2.y;
	
					this.ObjArrow.transform.position = winPosT;
					this.ObjArrow.transform.rotation = Quaternion.Euler(arrow_angle_v3);
				}
				else
				{
					this.ObjArrow.SetActive(false);
				}
				
				
				if (b_OkCancelEnabled)
				{
					this.ObjBtnOk.SetActive(true);
					this.ObjBtnCancel.SetActive(true);
				}
				else
				{
					this.ObjBtnOk.SetActive(false);
					this.ObjBtnCancel.SetActive(false);
				}
				
				
				// Everything starts at alpha 0, matching the near-zero alpha of the first Update
				// frame of the fade-in.
				this.b_opening = true;
				this.b_closing = false;
				Color col_t = new Color(1, 1, 1, 0);
		
				this.spRendBg.color = col_t;
				SpriteRenderer sp_t;
				TextMesh text_t;
				Transform child_text;
				
				// Only direct children are faded. For a sprite child, its first child is also
				// faded, so it is expected to carry a TextMesh.
				for (int a = 0; a < this.gameObject.transform.childCount; a++)
				{
					sp_t = (SpriteRenderer)this.gameObject.transform.GetChild(a).GetComponent(typeof(SpriteRenderer));
					text_t = this.gameObject.transform.GetChild(a).GetComponent(typeof(TextMesh)) as TextMesh;
					
					if (sp_t != null)
					{
						sp_t.color = col_t;
						
						if (sp_t.transform.childCount != 0)
						{
							child_text = sp_t.transform.GetChild(0);
							if (child_text != null)
							{
								Color cur_col = ((TextMesh)child_text.GetComponent(typeof(TextMesh))).color;
		
								cur_col.a = 0;
		
				                ((TextMesh)child_text.GetComponent(typeof(TextMesh))).color = cur_col;
							}
						}
					}
					else
					{
						if (text_t != null)
						{
							Color cur_col = text_t.color;
		
							cur_col.a = 0;
		
			                text_t.color = cur_col;
						}
					}
				}
		
				// Start of the fade-in timer. Input stays fully locked until Update reaches the
				// end of the fade.
				this.StartTime = Time.time;
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
			}
		}
	}
	
	/// <summary>
	/// The fade-out starts from an opaque background. Input is locked until the fade ends, and then
	/// btn_pressed_name goes to the closed handler.
	/// </summary>
	public void StartCloseTutorial(string btn_pressed_name)
	{
		this.b_opening = false;
		this.b_closing = true;
		this.spRendBg.color = Color.white;
		this.StartTime = Time.time;
		this.btnTutPressedName = btn_pressed_name;
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
	}
	
	/// <summary>
	/// Hides the window at once without fading and without calling OnTutorialClosedHandler,
	/// releasing both the full mouse lock and the tutorial object locks.
	/// </summary>
	public void FastCloseTutorial()
	{
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
		ControlMouseEvents.UnLockObjectsForTutorial();
		this.b_opening = false;
		this.b_closing = false;
		this.gameObject.SetActive(false);
		this.ObjArrow.SetActive(false);
	}
	
	void Update () 
	{
		float timeKoef;
		Color col_t = Color.white;
		SpriteRenderer sp_t;
		TextMesh text_t;
		Transform child_text;
		Color cur_col;
		
		// Fraction of the fade time elapsed: 0.15 s after start it is 0.5. It is computed every
		// frame but used only while a flag is set.
		timeKoef = (Time.time - this.StartTime) / def_time_oper;
		
		if (this.b_opening)
		{
			// At 1 or more the fade-in ends: everything is set fully opaque once and input is
			// unlocked.
			if (timeKoef >= 1.0f)
			{
				this.b_opening = false;
				this.spRendBg.color = Color.white;
				for (int a = 0; a < this.gameObject.transform.childCount; a++)
				{
					sp_t = (SpriteRenderer)this.gameObject.transform.GetChild(a).GetComponent(typeof(SpriteRenderer));
					text_t = this.gameObject.transform.GetChild(a).GetComponent(typeof(TextMesh)) as TextMesh;

					
					if (sp_t != null)
					{
						sp_t.color = Color.white;
						
						if (sp_t.transform.childCount != 0)
						{
							child_text = sp_t.transform.GetChild(0);
							if (child_text != null)
							{
								cur_col = ((TextMesh)child_text.GetComponent(typeof(TextMesh))).color;
		
								cur_col.a = 1.0f;
		
				                ((TextMesh)child_text.GetComponent(typeof(TextMesh))).color = cur_col;
							}
						}
					}
					else
					{
						if (text_t != null)
						{
							cur_col = text_t.color;
		
							cur_col.a = 1.0f;
		
			                text_t.color = cur_col;
						}
					}
				}
				ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
			}
			else
			{
				// Background and sprites use white with alpha timeKoef, while texts keep their own
				// RGB and change only alpha.
				col_t.a = timeKoef;
				this.spRendBg.color = col_t;
				
				for (int a = 0; a < this.gameObject.transform.childCount; a++)
				{
					sp_t = (SpriteRenderer)this.gameObject.transform.GetChild(a).GetComponent(typeof(SpriteRenderer));
					text_t = this.gameObject.transform.GetChild(a).GetComponent(typeof(TextMesh)) as TextMesh;

					
					if (sp_t != null)
					{
						sp_t.color = col_t;
						
						if (sp_t.transform.childCount != 0)
						{
							child_text = sp_t.transform.GetChild(0);
							if (child_text != null)
							{
								cur_col = ((TextMesh)child_text.GetComponent(typeof(TextMesh))).color;
		
								cur_col.a = timeKoef;
		
				                ((TextMesh)child_text.GetComponent(typeof(TextMesh))).color = cur_col;
							}
						}
					}
					else
					{
						if (text_t != null)
						{
							cur_col = text_t.color;
		
							cur_col.a = timeKoef;
		
			                text_t.color = cur_col;
						}
					}
				}
			}
		}
		
		if (this.b_closing)
		{
			// When the fade-out ends, everything is set transparent, the locks are released and
			// the handler is notified before the window and arrow are deactivated, so the handler
			// runs while the window is still active.
			if (timeKoef >= 1.0f)
			{
				this.b_closing = false;
				col_t = new Color(1, 1, 1, 0);
				this.spRendBg.color = col_t;
				for (int a = 0; a < this.gameObject.transform.childCount; a++)
				{
					sp_t = (SpriteRenderer)this.gameObject.transform.GetChild(a).GetComponent(typeof(SpriteRenderer));
					text_t = this.gameObject.transform.GetChild(a).GetComponent(typeof(TextMesh)) as TextMesh;
					
					if (sp_t != null)
					{
						sp_t.color = col_t;
						
						if (sp_t.transform.childCount != 0)
						{
							child_text = sp_t.transform.GetChild(0);
							if (child_text != null)
							{
								cur_col = ((TextMesh)child_text.GetComponent(typeof(TextMesh))).color;
		
								cur_col.a = 0;
		
				                ((TextMesh)child_text.GetComponent(typeof(TextMesh))).color = cur_col;
							}
						}
					}
					else
					{
						if (text_t != null)
						{
							cur_col = text_t.color;
		
							cur_col.a = 0;
		
			                text_t.color = cur_col;
						}
					}
				}
				ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
				
				ControlMouseEvents.UnLockObjectsForTutorial();
				
				ManagerGlobaLFunc.OnTutorialClosedHandler(this.btnTutPressedName);
				
				this.gameObject.SetActive(false);
				this.ObjArrow.SetActive(false);
			}
			else
			{
				// Alpha falls from 1 to 0; 0.1 s in, it is 1 - 0.333, about 0.667.
				col_t.a = 1.0f - timeKoef;
				this.spRendBg.color = col_t;
				
				for (int a = 0; a < this.gameObject.transform.childCount; a++)
				{
					sp_t = (SpriteRenderer)this.gameObject.transform.GetChild(a).GetComponent(typeof(SpriteRenderer));
					text_t = this.gameObject.transform.GetChild(a).GetComponent(typeof(TextMesh)) as TextMesh;
					
					
					if (sp_t != null)
					{
						sp_t.color = col_t;
						
						if (sp_t.transform.childCount != 0)
						{
							child_text = sp_t.transform.GetChild(0);
							if (child_text != null)
							{
								cur_col = ((TextMesh)child_text.GetComponent(typeof(TextMesh))).color;
		
								cur_col.a = 1 - timeKoef;
		
				                ((TextMesh)child_text.GetComponent(typeof(TextMesh))).color = cur_col;
							}
						}
					}
					else
					{
						if (text_t != null)
						{
							cur_col = text_t.color;
		
							cur_col.a = 1 - timeKoef;
		
			                text_t.color = cur_col;
						}
					}
				}
			}
		}
	}
}
