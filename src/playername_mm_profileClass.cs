/*
 * Animates a player-name entry in the main-menu profile list. Start adds it to
 * MainMenuGlobClass.ListProfile and hides it. Callers then either snap it to the first or last
 * profile row, or start a 0.3 s slide of 0.55 units up or down that Update plays frame by frame.
 * initial_position is the base for the scale correction and for each slide.
 */
using UnityEngine;

public class playername_mm_profileClass : MonoBehaviour, I3dScaleInitParam
{
	const float Def_time_move_player_name = 0.3f;
	
	public Animator animatorComp;
	
	public Vector3 initial_position;
	
	/// <summary>
	/// 0 means idle, 1 slides up and 2 slides down. Update sets it back to 0 when a slide ends.
	/// </summary>
	int F_change_position;
	
	float TimeStartChangePos;
	float curProgressTime;
	
	// Use this for initialization
	void Start () 
	{
		animatorComp = gameObject.GetComponent<Animator>();
		// When the object has no Animator, one is added with the profile controller loaded from
		// Resources.
		if(animatorComp == null)
		{
			animatorComp = gameObject.AddComponent<Animator>();
			RuntimeAnimatorController Animator_profile_player = Resources.Load("Animations/Menu/subbg_player_profile_0", 
			typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			animatorComp.runtimeAnimatorController = Animator_profile_player;
		}
		
		MainMenuGlobClass.ListProfile.Add(gameObject);
		
        initial_position = transform.position;
		
		MeshRenderer Rend = gameObject.GetComponent<MeshRenderer>();
		Rend.enabled = false;
		
		gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		
		transform.localScale = Vector3.one;
	}
	
	public void SetChangeStateAndPosition(int direction, bool jump, bool disappear)
	{
		// A jump snaps y to the first row (direction 1) or the last row (direction 2) of
		// BufYPosProfile and makes that position the new base. Any other direction keeps the
		// position but still rebases it.
		if(jump)
		{
			Vector3 CorrectV3 = transform.position;
			if(direction == 1)
			{
				CorrectV3.y = MainMenuGlobClass.BufYPosProfile[0];
			}
			else if(direction == 2)
			{
				CorrectV3 = transform.position;
				CorrectV3.y = MainMenuGlobClass.BufYPosProfile[MainMenuGlobClass.DEF_count_player_profile - 1];
			}
			transform.position = CorrectV3;
			initial_position = transform.position;
		}
		else
		{
			F_change_position = direction;
			TimeStartChangePos = Time.time;
		}
	}
	
	public void OnEndDisappearing()
	{
		// The entry is deactivated only after the name-entry dialog has finished disappearing.
		if(MainMenuGlobClass.Pgui_enter_player_name.alphaBlendingSt == En_aBlendState.inv_disappear)
		{
			animatorComp.enabled = false;
			
			gameObject.SetActive(false);
		}
	}
	
	public void OnEndAppearing()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(F_change_position == 1) //idle to big
		{
			Vector3 TempV3 = initial_position;
			TempV3.y += 0.55f;
			// The fraction uses curProgressTime from the previous frame, which is refreshed only
			// afterwards, and Lerp clamps it to 0..1. A slide started at 10.0 s with a previous
			// frame at 10.15 s puts y 0.275 above the base.
			transform.position = Vector3.Lerp(initial_position, TempV3, (curProgressTime - TimeStartChangePos) / Def_time_move_player_name);
			curProgressTime = Time.time;
			if(curProgressTime - TimeStartChangePos >= Def_time_move_player_name)
			{
				F_change_position = 0;
				transform.position = TempV3;
				initial_position = TempV3;
			}
		}
		else if(F_change_position == 2) //big to idle
		{
			Vector3 TempV3 = initial_position;
			TempV3.y -= 0.55f;
			transform.position = Vector3.Lerp(initial_position, TempV3, (curProgressTime - TimeStartChangePos) / Def_time_move_player_name);
			curProgressTime = Time.time;
			if(curProgressTime - TimeStartChangePos >= Def_time_move_player_name)
			{
				F_change_position = 0;
				transform.position = TempV3;
				initial_position = TempV3;
			}
		}
		
	}
}
