/*
 * Loads the game's cursor images and switches the hardware cursor between them. LoadCursors fills
 * four static textures from Resources and builds six AnimatedCursor frame lists from texture
 * atlases. It must run before SetCursorType asks for an animated type, because those fields start
 * null. SetCursorType records the requested type and direction. It then either hands a static
 * texture to Unity's Cursor.SetCursor and turns animation off on the main camera's main_camera
 * component, or rewinds the matching AnimatedCursor and turns animation on there. GetCursorType
 * and GetCursorDirection read back the last recorded pair.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ManagerCursor 
{
//===============================================
public enum En_typeCursor
{	idle, // простой курсор
	look, // курсор Детектива
	take, // курсор Лёниной руки
	gear, // курсор шестерёнки
	gear_anim, // анимированный курсор шестерёнки
	take_anim, // анимированный курсор Лёниной руки
	exit_anim, // анимированный курсор дверного проема

}// En_typeCursor
//===================================================
public enum En_directionCursor
{	up, // направление курсора вертикальное вверх
	down, // направление курсора вертикальное вниз
	left, // направление курсора горизонтальное влево
	right, // направление курсора горихонтальное вправо
}// En_directionCursor
//===============================================
//===============================================
private static Texture2D T2dCursorIdle = null;
private static Texture2D T2dCursorLook = null;
private static Texture2D T2dCursorTake = null;
private static Texture2D T2dCursorGear = null;
//=====================================================
//=====================================================
public static AnimatedCursor CursorGear_anim;
public static AnimatedCursor CursorTake_anim;
public static AnimatedCursor CursorExitUp_anim;
public static AnimatedCursor CursorExitDown_anim;
public static AnimatedCursor CursorExitLeft_anim;
public static AnimatedCursor CursorExitRight_anim;

//=====================================================
private static En_typeCursor CurrentCursorType;
private static En_directionCursor CurrentCursorDirection;
//=====================================================
//=====================================================
//=====================================================
public static GameObject AttachedObjToCursor;
//=====================================================
public static void LoadCursors()
{	
	T2dCursorIdle = Resources.Load("Cursors/cursor_game_idle", typeof(Texture2D)) as Texture2D;
	T2dCursorLook = Resources.Load("Cursors/cursor_game_look", typeof(Texture2D)) as Texture2D;
	T2dCursorTake = Resources.Load("Cursors/cursor_game_take", typeof(Texture2D)) as Texture2D;
	T2dCursorGear = Resources.Load("Cursors/cursor_game_gear", typeof(Texture2D)) as Texture2D;

    //===========================
	CursorGear_anim = new AnimatedCursor(En_typeCursor.gear_anim , En_directionCursor.up);// курсор шестерёнки
	CursorTake_anim = new AnimatedCursor(En_typeCursor.take_anim , En_directionCursor.up);
	CursorExitUp_anim = new AnimatedCursor(En_typeCursor.exit_anim , En_directionCursor.up);
	CursorExitDown_anim = new AnimatedCursor(En_typeCursor.exit_anim , En_directionCursor.down);
	CursorExitLeft_anim = new AnimatedCursor(En_typeCursor.exit_anim , En_directionCursor.left);
	CursorExitRight_anim = new AnimatedCursor(En_typeCursor.exit_anim , En_directionCursor.right);
}
//=====================================================
public static void SetCursorType(En_typeCursor typeCursor, En_directionCursor directCursor)
                                 
{
	// With no main camera nothing changes, including the recorded type, so GetCursorType keeps
	// returning the previous value.
	if(Camera.main == null)
	{
		return;
	}

    CurrentCursorType = typeCursor;
    CurrentCursorDirection = directCursor;

    switch (typeCursor)
    {
		case En_typeCursor.idle:
		{
        // A zero hot spot puts the click point at the texture's top-left corner.
        Vector2 hotSpot = Vector2.zero;
		
        Cursor.SetCursor(T2dCursorIdle, hotSpot, CursorMode.Auto);
		// Every static type switches the camera's animated cursor off after setting its texture.
		Camera.main.GetComponent<main_camera>().SetAnimatedCursor(false);
        break;
		}

		case En_typeCursor.look:
		{
        Vector2 hotSpot = Vector2.zero;
		
        Cursor.SetCursor(T2dCursorLook, hotSpot, CursorMode.Auto);
		Camera.main.GetComponent<main_camera>().SetAnimatedCursor(false);
        break;
		}

		case En_typeCursor.take:
		{
        Vector2 hotSpot = Vector2.zero;
        Cursor.SetCursor(T2dCursorTake, hotSpot, CursorMode.Auto);
		Camera.main.GetComponent<main_camera>().SetAnimatedCursor(false);
        break;
		}

		case En_typeCursor.gear:
		{
        Vector2 hotSpot = Vector2.zero;

        Cursor.SetCursor(T2dCursorGear, hotSpot, CursorMode.Auto);
		Camera.main.GetComponent<main_camera>().SetAnimatedCursor(false);
        break;
		}

		case En_typeCursor.gear_anim:
		{
			
			// Animated types don't call Cursor.SetCursor; they rewind their list to frame 0, set
			// koefSpeed to 4 and switch animation on through main_camera.
			CursorGear_anim.CurFrame = 0;
			CursorGear_anim.koefSpeed = 4.0f;
			Camera.main.GetComponent<main_camera>().SetAnimatedCursor(true);
			break;
		}

		case En_typeCursor.take_anim:
		{
			
			CursorTake_anim.CurFrame = 0;
			CursorTake_anim.koefSpeed = 4.0f;
			Camera.main.GetComponent<main_camera>().SetAnimatedCursor(true);
			break;
		}

		case En_typeCursor.exit_anim:
		{
			// Only the list for the given direction is rewound; the other three keep their frame
			// and speed, and camera animation is switched on whatever the direction.
			switch(directCursor)
			{
				case En_directionCursor.up:
					CursorExitUp_anim.CurFrame = 0;
					CursorExitUp_anim.koefSpeed = 4.0f;
				break;
				case En_directionCursor.down:
					CursorExitDown_anim.CurFrame = 0;
					CursorExitDown_anim.koefSpeed = 4.0f;
				break;
				case En_directionCursor.left:
					CursorExitLeft_anim.CurFrame = 0;
					CursorExitLeft_anim.koefSpeed = 4.0f;
				break;
				case En_directionCursor.right:
					CursorExitRight_anim.CurFrame = 0;
					CursorExitRight_anim.koefSpeed = 4.0f;
				break;

			}// direction
			Camera.main.GetComponent<main_camera>().SetAnimatedCursor(true);
			break;

		}//  case En_typeCursor.exit_anim:
        } // switch
}// SetCursorType
//===============================================
public static En_typeCursor GetCursorType()
{
    return CurrentCursorType;
}
//===============================================
public static En_directionCursor GetCursorDirection()
{
    return CurrentCursorDirection;
}

}// ManagerCursor
//==================================================
public class AnimatedCursor
{
/// <summary>
/// Index into ListCursorT2d; SetCursorType resets it to 0 and sets koefSpeed to 4 each time this
/// cursor is chosen.
/// </summary>
public int CurFrame;
public float koefSpeed;
public List<Texture2D> ListCursorT2d;

	/// <summary>
	/// Builds the frame list by asking an atlas for numbered texture names until the first miss;
	/// idle, look, take and gear have no case here and get an empty list.
	/// </summary>
	public AnimatedCursor(ManagerCursor.En_typeCursor cursorType, ManagerCursor.En_directionCursor cursorDirection)
	{
		Texture2D txt2 = null;
		TPAtlas atlasCurCursor;
		// Frame counter, incremented before each lookup, so numbering starts at 1.
		int cnt = 0;

		ListCursorT2d = new List<Texture2D>();
		string nameTx;

		LoadResTexGuiClass loadScript = GameObject.Find("LoadResTexGuiEmpty").GetComponent<LoadResTexGuiClass>();

		switch(cursorType)
		{
			case ManagerCursor.En_typeCursor.exit_anim:
			{
				switch(cursorDirection)
				{
					case ManagerCursor.En_directionCursor.up:
						// The atlas index depends on direction; any unlisted direction falls back
						// to the same atlas as up.
						atlasCurCursor = loadScript.getAtlasHandle(5);
					break;
					case ManagerCursor.En_directionCursor.down:
						atlasCurCursor = loadScript.getAtlasHandle(17);
					break;
					case ManagerCursor.En_directionCursor.left:
						atlasCurCursor = loadScript.getAtlasHandle(18);
					break;
					case ManagerCursor.En_directionCursor.right:
						atlasCurCursor = loadScript.getAtlasHandle(19);
					break;

					default:
						atlasCurCursor = loadScript.getAtlasHandle(5);
					break;


				}

					// The loop ends at the first name the atlas can't supply, and that null isn't
					// stored, so a gap in numbering cuts the list short and a missing frame 1
					// leaves it empty.
					do
					{
						cnt++;
							// Numbers below 10 get a leading zero: frame 1 is cursor_go_01, frame
							// 10 is cursor_go_10.
							if(cnt<10)
							{
								nameTx = "cursor_go_0"+cnt.ToString();
							}
							else
							{
								nameTx = "cursor_go_"+cnt.ToString();
							}
						txt2 = atlasCurCursor.getUnityTexture(nameTx);
						if(txt2!=null)
						{
		                        ListCursorT2d.Add(txt2);
						}
					}
					while (txt2 != null);
			}// case ManagerCursor.En_typeCursor.exit_anim:
			break;
			
			//===============================
			case ManagerCursor.En_typeCursor.gear_anim:
			{
				atlasCurCursor = loadScript.getAtlasHandle(6);
					do
					{
						cnt++;
								// Gear frames have no zero padding: cursor_gear_1, cursor_gear_2
								// and so on.
								nameTx = "cursor_gear_"+cnt.ToString();
						txt2 = atlasCurCursor.getUnityTexture(nameTx);
						if(txt2!=null)
						{
		                        ListCursorT2d.Add(txt2);
						}
					}
					while (txt2 != null);
			}

			break;

			case ManagerCursor.En_typeCursor.take_anim:
			{
				atlasCurCursor = loadScript.getAtlasHandle(7);
					do
					{
						cnt++;
							// Same two-digit padding as the exit frames: cursor_hand_01 through
							// cursor_hand_09, then cursor_hand_10.
							if(cnt<10)
							{
								nameTx = "cursor_hand_0"+cnt.ToString();
							}
							else
							{
								nameTx = "cursor_hand_"+cnt.ToString();
							}
						txt2 = atlasCurCursor.getUnityTexture(nameTx);
						if(txt2!=null)
						{
		                        ListCursorT2d.Add(txt2);
						}
					}
					while (txt2 != null);
			}

			break;
		}// switch with all inits
	}// construct

}// AnimatedCursor
