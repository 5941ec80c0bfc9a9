/*
 * Scores a finished 14 by 14 board and then plays out the results panel. The board is held as 196
 * cells in sc01_control.Buf_Index, where 0 is an empty cell and 1 to 5 index the glow sprites.
 * sc01_podschet_ochkov starts a timed chain. First, sc01_poisk_odinakovih scores, colour by
 * colour, each connected group of five or more equal cells, one group per call. Then
 * sc01_poisk_pustyh penalises empty cells one per call. Finally, sc01_complete_level to
 * sc01_complete_level4 add the bonuses one step at a time. The steps hand control on through
 * Invoke, so begin_index, equal_index, color_count and the Buf_Equal buffer carry the scan
 * position from one call to the next.
 */
using UnityEngine;
using System;


public class sc01_analiz_class : MonoBehaviour {

	private ManagerGlobaLFunc             PMClobalFunc;
	private	sc01_control_class	sc01_control;
	public	GameObject ObjCtrlMinigame;
	private	sc01_ochki_class	sc01_ochki;
	public	GameObject ochki_obj;

	public	GameObject complete_fon;
	public	GameObject digit_goal;
	public	GameObject digit_time;
	public	GameObject digit_instrument;
	public	GameObject digit_ochki;
	public	GameObject digit_ochki_total;
	public	GameObject digit_no_empty;
	public	GameObject time_obj;

	public	GameObject text_resultaty;
	public	GameObject text_cel;
	public	GameObject text_ne_ispolsovano;
	public	GameObject text_vremya;
	public	GameObject text_instrumenty;
	public	GameObject text_ochki_uroven;
	public	GameObject text_ochki_total;
	public	GameObject text_uroven_proiden;
	public	GameObject text_no_empty;

	public  Sprite green_glow;
	public  Sprite violet_glow;
	public  Sprite blue_glow;
	public  Sprite yellow_glow;
	public  Sprite red_glow;
	public  Sprite krest;
	/// <summary>
	/// Indexed by cell value 1 to 5. Slot 0 stays null because value 0 is an empty cell and
	/// equal_index never takes it.
	/// </summary>
	private  Sprite[] mas_color;

	public	GameObject text_cel_star;
	public	GameObject text_vremya_star;
	public	GameObject star_level;
	public	GameObject star_time;
	public	GameObject star_cel;
	/// <summary>
	/// Cells of the group being flood-filled, in the order found; entries below sc01_num_equal are
	/// valid and Buf_Equal[0] is the start cell. sc01_num_provereno is the read position, so the
	/// array works as a breadth-first queue.
	/// </summary>
	private	int []Buf_Equal;
	/// <summary>
	/// Set to 1 on each cell of a scored group, so a later scan from a higher index does not score
	/// the same group again from another of its cells.
	/// </summary>
	private	int []Buf_Pomechen;
	private int sc01_num_equal;
	private	int sc01_nado_smotret;
	private	int sc01_num_provereno;
	private	int equal_index;
	private	float Xpos_center;
	private float Ypos_center;
	private	int max_index;
	/// <summary>
	/// First cell the next scan call examines; reset to 0 on each colour change and moved past the
	/// last hit, so a call resumed by Invoke continues where the previous one stopped.
	/// </summary>
	private	int begin_index;
	private	int bonus_empty;
	private	int color_count;
	/// <summary>
	/// Becomes 1 once sc01_poisk_pustyh finds any empty cell, which cancels the DEF_net_pusto
	/// bonus.
	/// </summary>
	private	int no_empty;
	/// <summary>
	/// temp_time and temp_instr are computed in sc01_complete_level and read by the later steps of
	/// the chain.
	/// </summary>
	private int temp_time;
	private int temp_instr;

	// Use this for initialization
	void Start () 
	{
		PMClobalFunc = ManagerGlobaLFunc.Instance;
        // sc01_complete_level4 writes AchievStates in this save struct, so it is loaded here if
        // nothing has loaded it yet.
        if (UserDefinedClass.PStrSave_scene_main_menu==null)
        {
            UserDefinedClass.PStrSave_scene_main_menu = (StructSave_main_menu)PMClobalFunc.GetSaveSceneStruct("main_menu");
        }

		sc01_control = ObjCtrlMinigame.GetComponent<sc01_control_class>();
		sc01_ochki = ochki_obj.GetComponent<sc01_ochki_class>();
		// One slot per board cell, 14 by 14.
		Buf_Equal = new int[196];
		Buf_Pomechen = new int[196];
		mas_color = new Sprite[6];
		mas_color[1] = green_glow;
		mas_color[2] = violet_glow;
		mas_color[3] = blue_glow;
		mas_color[4] = yellow_glow;
		mas_color[5] = red_glow;

        string temp_str;
		// Each caption comes from the notes XML; when GetLastXmlOperState reports a failed read,
		// the caption is set to an empty string.
		xml_processing.ReadTagFromXmlFile( En_typeXml.notes, "text_resultaty" );
        if( xml_processing.GetLastXmlOperState() )
            temp_str = xml_processing.GetXmlAttrValue( "text" );
        else
            temp_str = String.Empty;
        text_resultaty.GetComponent<TextMesh>().text = temp_str;
		xml_processing.ReadTagFromXmlFile( En_typeXml.notes, "text_ne_ispolsovano" );
        if( xml_processing.GetLastXmlOperState() )
            temp_str = xml_processing.GetXmlAttrValue( "text" );
        else
            temp_str = String.Empty;
        text_ne_ispolsovano.GetComponent<TextMesh>().text = temp_str;
		xml_processing.ReadTagFromXmlFile( En_typeXml.notes, "text_goal" );
        if( xml_processing.GetLastXmlOperState() )
            temp_str = xml_processing.GetXmlAttrValue( "text" );
        else
            temp_str = String.Empty;
        text_cel.GetComponent<TextMesh>().text = temp_str;
		xml_processing.ReadTagFromXmlFile( En_typeXml.notes, "text_vremya" );
        if( xml_processing.GetLastXmlOperState() )
            temp_str = xml_processing.GetXmlAttrValue( "text" );
        else
            temp_str = String.Empty;
        text_vremya.GetComponent<TextMesh>().text = temp_str;
		xml_processing.ReadTagFromXmlFile( En_typeXml.notes, "text_instrumenty" );
        if( xml_processing.GetLastXmlOperState() )
            temp_str = xml_processing.GetXmlAttrValue( "text" );
        else
            temp_str = String.Empty;
        text_instrumenty.GetComponent<TextMesh>().text = temp_str;
		xml_processing.ReadTagFromXmlFile( En_typeXml.notes, "text_ochki_uroven" );
        if( xml_processing.GetLastXmlOperState() )
            temp_str = xml_processing.GetXmlAttrValue( "text" );
        else
            temp_str = String.Empty;
        text_ochki_uroven.GetComponent<TextMesh>().text = temp_str;
		xml_processing.ReadTagFromXmlFile( En_typeXml.notes, "text_uroven_proiden" );
        if( xml_processing.GetLastXmlOperState() )
            temp_str = xml_processing.GetXmlAttrValue( "text" );
        else
            temp_str = String.Empty;
        text_uroven_proiden.GetComponent<TextMesh>().text = temp_str;
		xml_processing.ReadTagFromXmlFile( En_typeXml.notes, "text_no_empty" );
        if( xml_processing.GetLastXmlOperState() )
            temp_str = xml_processing.GetXmlAttrValue( "text" );
        else
            temp_str = String.Empty;
        text_no_empty.GetComponent<TextMesh>().text = temp_str;

		// The same two tags are read again for the caption lines that sit beside the stars.
		xml_processing.ReadTagFromXmlFile( En_typeXml.notes, "text_goal" );
        if( xml_processing.GetLastXmlOperState() )
            temp_str = xml_processing.GetXmlAttrValue( "text" );
        else
            temp_str = String.Empty;
        text_cel_star.GetComponent<TextMesh>().text = temp_str;
		xml_processing.ReadTagFromXmlFile( En_typeXml.notes, "text_vremya" );
        if( xml_processing.GetLastXmlOperState() )
            temp_str = xml_processing.GetXmlAttrValue( "text" );
        else
            temp_str = String.Empty;
        text_vremya_star.GetComponent<TextMesh>().text = temp_str;
	}

	/// <summary>
	/// Returns true when some empty cell has an empty neighbour above, below, left or right, that
	/// is, when an empty area of at least two cells exists. The tests k&gt;13, k&lt;182, k%14!=13
	/// and k%14!=0 keep the neighbour on the board, so the last cell of a row never counts as
	/// touching the first cell of the next. A board with no empty cells, or only isolated ones,
	/// returns false.
	/// </summary>
	public bool get_bolshe_odnogo()
	{
		int		flag = 0;
		for( int k=0; k<=195 && flag==0; k++ )
		{
			if( sc01_control.Buf_Index[k]==0 )
			{
				if( k>13 && sc01_control.Buf_Index[k-14]==0 )
				   flag = 1;
				if( k<182 && sc01_control.Buf_Index[k+14]==0 )
				   flag = 1;
				if( k%14!=13 && sc01_control.Buf_Index[k+1]==0 )
				   flag = 1;
				if( k%14!=0 && sc01_control.Buf_Index[k-1]==0 )
				   flag = 1;
			}
		}
		if( flag == 1 )
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// Starts the scoring chain. Input stays locked until unlock runs after sc01_complete_level4,
	/// and the timer is stopped so the seconds read later do not change.
	/// </summary>
	public	void sc01_podschet_ochkov()
	{
        ControlMouseEvents.LockMouseEvent( ControlMouseEvents.En_typeLockMouse.full );
		time_obj.GetComponent<sc01_time_class>().f_timer_go = 0;
		// An object still attached to the cursor is detached and hidden, and f_kirpich and
		// f_molotok are cleared, before the board is scored.
		if( ManagerCursor.AttachedObjToCursor != null )
		{
			sc01_control.f_kirpich = 0;
			sc01_control.f_molotok = 0;
			GameObject	obj_cursor = ManagerCursor.AttachedObjToCursor;
			ManagerGlobaLFunc.GetScriptAttachedInterface().DetachFromCursor(true);
			obj_cursor.SetActive(false);
		}
		// Clears marks up to index 192, which covers every cell the colour scan starts from.
		for( int i = 0; i <= 192; i++ ) 
		{
			Buf_Pomechen[i] = 0;
		}
		color_count = 1;
		equal_index = color_count;
		begin_index = 0;
		sc01_poisk_odinakovih();
	}
	
	/// <summary>
	/// Scans from begin_index for the first unmarked cell of value equal_index and flood-fills its
	/// group. A group of five or more is scored, and the method schedules itself 0.5 s later to
	/// continue after the group's start cell; smaller groups stay unmarked and the scan goes on. If
	/// the scan ends with nothing scored, it moves to the next value by a direct call, at most five
	/// levels deep. After value 5 it hands over to sc01_poisk_pustyh.
	/// </summary>
	private	void sc01_poisk_odinakovih()
	{
		int		k=0,	j;
		int		flag = 0;
		for( k=begin_index; k<=191 && flag==0; k++ )
		{
			if( sc01_control.Buf_Index[k]==equal_index && Buf_Pomechen[k]==0 )
			{
				Buf_Equal[0] = k;
				sc01_num_equal = 1;	// это iter
				sc01_nado_smotret = 1;
				sc01_num_provereno = 0;
				// Each sc01_iteration call consumes one queued cell and may append up to four, so
				// the loop ends once every cell of the group has been expanded.
				while( sc01_num_provereno<sc01_num_equal )
				{
					sc01_iteration( Buf_Equal[sc01_num_provereno] );
				}
				
				if( sc01_num_equal >= 5 )
				{	// красим
					for( j = 0; j<sc01_num_equal; j++ )
					{
						sc01_control.mas_fishka_clone[Buf_Equal[j]].GetComponent<SpriteRenderer>().sprite = mas_color[equal_index];
						Buf_Pomechen[Buf_Equal[j]] = 1;
					}
					
					// Вычисление очка равно последним 5 элементам
					int nomer;
					// The score is 25 plus, for positions n-5 to n-1 of an n-cell group,
					// DEF_ryadom plus ten times the position. For n=5: 25 + 5*DEF_ryadom +
					// 10*(0+1+2+3+4) = 125 + 5*DEF_ryadom. For n=7 (positions 2 to 6) it is 225 +
					// 5*DEF_ryadom, so each extra cell adds 50.
					int ochki = 25;
					for( nomer = sc01_num_equal-5; nomer<sc01_num_equal; nomer++ )
					{
						ochki = ochki +sc01_control.DEF_ryadom + nomer*10;
					}
					
					// вычислили центр куска одинаковых фишек
					sc01_poisk_center_index();
					
					sc01_control.ochki_level = sc01_control.ochki_level + ochki;
					sc01_control.digit_ochki_level.GetComponent<TextMesh>().text	=	sc01_control.ochki_level.ToString();
					sc01_ochki.sc01_form_ochki( ochki, 1, Xpos_center, Ypos_center );
					ManagerSound.PlaySound("zvonok", ManagerSound.En_stream.FX);
					
					// Resumes after the start cell; the group's other cells with larger indices
					// are skipped through their Buf_Pomechen mark.
					begin_index = Buf_Equal[0] + 1;
					flag = 1;
					// flag stops the loop and is also checked by the branch below. That keeps the
					// colour-advance branch below from running in the same call as a scheduled rescan.
					Invoke("sc01_poisk_odinakovih", 0.5f);
				}
			}
		}
		
		// flag is checked as well as k because k is also 192 when a group was scored at cell 191,
		// and that case must not advance the colour.
		if( k>=192 && flag==0 )
		{
			if( color_count != 5 )
			{
				color_count++;
				equal_index = color_count;
				begin_index = 0;
				sc01_poisk_odinakovih();
			}
			else
			{
				begin_index = 0;
				// no_empty is cleared before the empty-cell pass, which sets it at the first empty
				// cell.
				no_empty = 0;
				Invoke("sc01_poisk_pustyh", 0.5f);
			}
		}
	}

	/// <summary>
	/// Flood-fills from cell mesto and returns the size of its group of equal Buf_Index values,
	/// start cell included, so a lone cell gives 1. It shares Buf_Equal and the counters with the
	/// scoring scan and overwrites whatever group they held. When regim_arkada is 1, a group larger
	/// than max_kubik becomes the new max_kubik and is shown in digit_level.
	/// </summary>
	public	int sc01_get_odinakovih_ot_mesta( int	mesto )
	{
		int	nomer = mesto;
		Buf_Equal[0] = nomer;
		sc01_num_equal = 1;	// это iter
		sc01_nado_smotret = 1;
		sc01_num_provereno = 0;
		while( sc01_num_provereno < sc01_num_equal )
		{
			sc01_iteration( Buf_Equal[sc01_num_provereno] );
		}
        if( ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada==1 && sc01_num_equal>ManagerGlobaLFunc.PStrCurThrowScenes.max_kubik )
        {
            ManagerGlobaLFunc.PStrCurThrowScenes.max_kubik = sc01_num_equal;
            sc01_control.digit_level.GetComponent<TextMesh>().text = ManagerGlobaLFunc.PStrCurThrowScenes.max_kubik.ToString();
        }

		return sc01_num_equal;
	}
	
	/// <summary>
	/// Handles one empty cell per call. From begin_index it finds the next cell with value 0 and
	/// shows krest there. It then adds DEF_minus_dyrka2 to ochki_level and passes the negated
	/// value, with mode 0, to sc01_form_ochki at that cell's position. Finally it schedules itself
	/// 0.5 s later from the following cell.
	/// </summary>
	private	void sc01_poisk_pustyh()
	{
		int k,flag = 0;
		for( k=begin_index; k<=195 && flag==0; k++ )
		{
			if( sc01_control.Buf_Index[k]==0 )
			{
				ManagerSound.PlaySound("error", ManagerSound.En_stream.FX);
				
				int fg	=	sc01_control.DEF_minus_dyrka2 * (-1);
				sc01_control.mas_fishka_clone[k].GetComponent<SpriteRenderer>().sprite = krest;
				sc01_control.mas_fishka_clone[k].SetActive(true);
				
				sc01_control.ochki_level += sc01_control.DEF_minus_dyrka2;
				sc01_control.digit_ochki_level.GetComponent<TextMesh>().text = sc01_control.ochki_level.ToString();
				sc01_ochki.sc01_form_ochki( fg, 0, sc01_control.Xpos_kletka[k], sc01_control.Ypos_kletka[k] );
				
				flag = 1;
				no_empty = 1;
				begin_index = k + 1;
				if( k!=195 )
                    Invoke("sc01_poisk_pustyh", 0.5f);
			}
		}
		
		// If the empty cell is 195, no further call is scheduled, but the loop still ends with k
		// at 196, so completion starts in this same call. An empty cell at a lower index leaves k
		// at most 195 and defers completion to a later call.
		if( k>195 )
		{
			Invoke("sc01_complete_level", 0.5f);
		}
	}
	
	/// <summary>
	/// Runs 0.5 s after the empty-cell pass: hides every result line and star, fades in
	/// complete_fon and computes the three bonuses. Each later step shows one line and adds its
	/// bonus to ochki_level, 0.4 s after the one before.
	/// </summary>
	void sc01_complete_level()
	{
		text_vremya.SetActive(false);
		text_instrumenty.SetActive(false);
		text_ochki_uroven.SetActive(false);
		text_ochki_total.SetActive(false);
		text_uroven_proiden.SetActive(false);
		text_no_empty.SetActive(false);
		digit_time.SetActive(false);
		digit_instrument.SetActive(false);
		digit_ochki.SetActive(false);
		digit_ochki_total.SetActive(false);
		digit_no_empty.SetActive(false);
		star_level.SetActive(false);
		star_time.SetActive(false);
		star_cel.SetActive(false);

        ManagerPackOperation.QueueAppearDisappearSprite( complete_fon, 0.3f, 1f, true );
		
        digit_goal.GetComponent<TextMesh>().text		=	sc01_control.cel_temp.ToString();
		// Negative seconds are clamped to 0, so an expired timer never gives a negative time
		// bonus.
		if( time_obj.GetComponent<sc01_time_class>().digit_sec <= 0 )
			time_obj.GetComponent<sc01_time_class>().digit_sec = 0;
		// Total seconds left; for example 1 min 25 s gives 85, shown as 85 x DEF_plus_sec = the
		// product.
		temp_time = ((time_obj.GetComponent<sc01_time_class>().digit_min)*60)+time_obj.GetComponent<sc01_time_class>().digit_sec;
        digit_time.GetComponent<TextMesh>().text	=	temp_time.ToString()+" x "+sc01_control.DEF_plus_sec.ToString()+" = "+((sc01_control.DEF_plus_sec)*temp_time).ToString();
		// num_molotok plus num_kirpich, paid at DEF_plus_instrument each.
		temp_instr = sc01_control.num_molotok + sc01_control.num_kirpich;
        digit_instrument.GetComponent<TextMesh>().text	=	temp_instr.ToString()+" x "+sc01_control.DEF_plus_instrument.ToString()+" = "+((sc01_control.DEF_plus_instrument)*temp_instr).ToString();
		// DEF_net_pusto is paid only when sc01_poisk_pustyh found no empty cell.
		if( no_empty==0 )
			bonus_empty = sc01_control.DEF_net_pusto;
		else
			bonus_empty = 0;
        digit_no_empty.GetComponent<TextMesh>().text	=	bonus_empty.ToString();
		Invoke("sc01_complete_level1", 0.4f);
	}

	/// <summary>
	/// Adds the time bonus prepared in sc01_complete_level.
	/// </summary>
	void sc01_complete_level1()
	{
		text_vremya.SetActive(true);
		digit_time.SetActive(true);
		sc01_control.ochki_level =  sc01_control.ochki_level + ((sc01_control.DEF_plus_sec)*temp_time);
		sc01_control.digit_ochki_level.GetComponent<TextMesh>().text = sc01_control.ochki_level.ToString();
		Invoke("sc01_complete_level2", 0.4f);
	}

	/// <summary>
	/// Adds the instrument bonus prepared in sc01_complete_level.
	/// </summary>
	void sc01_complete_level2()
	{
		text_instrumenty.SetActive(true);
		digit_instrument.SetActive(true);
		sc01_control.ochki_level =  sc01_control.ochki_level + ((sc01_control.DEF_plus_instrument)*temp_instr);
		sc01_control.digit_ochki_level.GetComponent<TextMesh>().text = sc01_control.ochki_level.ToString();
		Invoke("sc01_complete_level3", 0.4f);
	}

	/// <summary>
	/// Adds the last bonus, so ochki_level is final only here and is then added to ochki_total.
	/// When regim_arkada is 0 the total is stored in total_points; otherwise ochki_level replaces
	/// max_points only when it is higher.
	/// </summary>
	void sc01_complete_level3()
	{
		text_no_empty.SetActive(true);
		digit_no_empty.SetActive(true);
		sc01_control.ochki_level = sc01_control.ochki_level + bonus_empty;
		sc01_control.digit_ochki_level.GetComponent<TextMesh>().text = sc01_control.ochki_level.ToString();
		sc01_control.ochki_total = sc01_control.ochki_total + sc01_control.ochki_level;

		digit_ochki_total.GetComponent<TextMesh>().text	=	sc01_control.ochki_total.ToString();
        if( ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada==0 )
            ManagerGlobaLFunc.PStrCurThrowScenes.total_points = sc01_control.ochki_total;
        else
            if( sc01_control.ochki_level>ManagerGlobaLFunc.PStrCurThrowScenes.max_points )
            {
                ManagerGlobaLFunc.PStrCurThrowScenes.max_points = sc01_control.ochki_level;
                sc01_control.digit_cel.GetComponent<TextMesh>().text	= ManagerGlobaLFunc.PStrCurThrowScenes.max_points.ToString();
            }

		Invoke("sc01_complete_level4", 0.4f);
	}

	/// <summary>
	/// Shows ochki_level and the stars. star_level is always shown, star_cel when ochki_level
	/// reaches cel_temp, and star_time when any seconds were left. When regim_arkada is 0,
	/// AchievStates[level-1] gets 3, plus 4 with star_time and plus 8 with star_cel, giving 3, 7,
	/// 11 or 15. Input is unlocked 0.3 s later.
	/// </summary>
	void sc01_complete_level4()
	{
		int fl		=	0;
		int	fl_cel	=	0;
		text_ochki_uroven.SetActive(true);
		text_uroven_proiden.SetActive(true);
        digit_ochki.GetComponent<TextMesh>().text		=	sc01_control.ochki_level.ToString();
		digit_ochki.SetActive(true);

		if( sc01_control.ochki_level>=sc01_control.cel_temp )
		{
			star_cel.SetActive(true);
			fl_cel = 1;
		}
		if( temp_time > 0 )
		{
			star_time.SetActive(true);
			fl = 1;
		}
		star_level.SetActive(true);
        if( ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada==0 )
        {
            if (fl==0 && fl_cel==0)
                UserDefinedClass.PStrSave_scene_main_menu.AchievStates[sc01_control.level-1] = 3;
            if (fl==1 && fl_cel==0)
                UserDefinedClass.PStrSave_scene_main_menu.AchievStates[sc01_control.level-1] = 7;
            if (fl==0 && fl_cel==1)
                UserDefinedClass.PStrSave_scene_main_menu.AchievStates[sc01_control.level-1] = 11;
            if (fl==1 && fl_cel==1)
                UserDefinedClass.PStrSave_scene_main_menu.AchievStates[sc01_control.level-1] = 15;
        }

        Invoke("unlock", 0.3f);
		ManagerSound.PlaySound("level_complete", ManagerSound.En_stream.FX);
	}

	/// <summary>
	/// Expands one queued cell: checks right, down, up and left, and appends each neighbour with
	/// the same Buf_Index value that is not yet in Buf_Equal. The bounds tests match
	/// get_bolshe_odnogo, so rows do not wrap. sc01_num_provereno is advanced first, which lets the
	/// caller's loop end.
	/// </summary>
	private	void sc01_iteration( int index )
	{
		sc01_num_provereno++;
		
		// Перебор четырех елементов в массиве
		if( (index%14)<13 && sc01_control.Buf_Index[index]==sc01_control.Buf_Index[index+1] && !sc01_est_v_massive(index+1) )
		{
			Buf_Equal[sc01_num_equal] = index+1;
			sc01_num_equal++;
			sc01_nado_smotret = 1;
		}
		if( index<182 && sc01_control.Buf_Index[index]==sc01_control.Buf_Index[index+14] && !sc01_est_v_massive(index+14) )
		{
			Buf_Equal[sc01_num_equal] = index+14;
			sc01_num_equal++;
			sc01_nado_smotret = 1;
		}
		if( index>13 && sc01_control.Buf_Index[index]==sc01_control.Buf_Index[index-14] && !sc01_est_v_massive(index-14) )
		{
			Buf_Equal[sc01_num_equal] = index-14;
			sc01_num_equal++;
			sc01_nado_smotret = 1;
		}
		if( (index%14)>0 && sc01_control.Buf_Index[index]==sc01_control.Buf_Index[index-1] && !sc01_est_v_massive(index-1) )
		{
			Buf_Equal[sc01_num_equal] = index-1;
			sc01_num_equal++;	// то колво чего нашли
			sc01_nado_smotret = 1;
		}
	}
	
	/// <summary>
	/// Linear search over the valid part of Buf_Equal. It keeps a cell from being queued twice,
	/// which the flood fill needs in order to end.
	/// </summary>
	private	bool sc01_est_v_massive( int element )
	{
		bool flag;
		flag = false;
		for( int i=0; i<sc01_num_equal; i++ )
		{
			if( Buf_Equal[i] == element )
			{
				flag = true;
			}
		}
		return flag;
	}

	/// <summary>
	/// Finds where a group's score is shown. X is midway between its leftmost and rightmost
	/// columns, using cells 0 to 13 as the column positions. Since index = row*14 + column, the
	/// smallest and largest indices lie in the top and bottom rows, and Y is midway between those
	/// two cells. Example: cells 30, 31, 44, 45, 58 span columns 2 to 3 and rows 2 to 4.
	/// </summary>
	public	void sc01_poisk_center_index()
	{
		int min_x = Buf_Equal[0]%14;
		int max_x = Buf_Equal[0]%14;
		int i;
		for( i=1; i<sc01_num_equal; i++ )
		{
			if( Buf_Equal[i]%14<min_x )
				min_x = Buf_Equal[i]%14;
		}
		for( i=1; i<sc01_num_equal; i++ )
		{
			if( Buf_Equal[i]%14>max_x )
				max_x = Buf_Equal[i]%14;
		}
		Xpos_center = sc01_control.Xpos_kletka[min_x] + ((sc01_control.Xpos_kletka[max_x]-sc01_control.Xpos_kletka[min_x])/2f);
		
		int min_y = Buf_Equal[0];
		int max_y = Buf_Equal[0];
		for( i=1; i<sc01_num_equal; i++ )
		{
			if( Buf_Equal[i]<min_y )
				min_y = Buf_Equal[i];
		}
		for( i=1; i<sc01_num_equal; i++ )
		{
			if( Buf_Equal[i]>max_y )
				max_y = Buf_Equal[i];
		}
		Ypos_center = (sc01_control.Ypos_kletka[max_y]+((sc01_control.Ypos_kletka[min_y]-sc01_control.Ypos_kletka[max_y])/2f));
		max_index	=	max_y;
	}
	
	/// <summary>
	/// Releases the full input lock taken in sc01_podschet_ochkov.
	/// </summary>
	void unlock()
	{
        ControlMouseEvents.UnLockMouseEvent( ControlMouseEvents.En_typeLockMouse.full );
	}

	// Update is called once per frame
	void Update () {
	}
}
