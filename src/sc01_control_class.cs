/*
 * Runs a piece-placement board game on a 14 x 14 grid. Each of the 196 cells has a state code in
 * Buf_Index and a sprite clone in mas_fishka_clone, and each of 20 piece slots in mas_detal holds
 * a shape code from 1 to 27 in Buf_Index_Place. The flow is driven by name-based Invoke calls:
 * Start builds the grid and lookup tables and schedules sc01_start_level, which shows the begin
 * panel and schedules sc01_ubrat_begin, which starts the cell reveal in Update. While a piece is
 * held (f_attached nonzero), Update drags it and previews its footprint. trigger_pressed then
 * either commits it through sc01_put_processing or rotates it, and korzina_processing discards it.
 * Methods share index_cur, detal_num and detal_type instead of passing values, and mouse input is
 * locked around every animation and unlocked later by unlock.
 */
using UnityEngine;
using System;

public class sc01_control_class : MonoBehaviour {
	/// <summary>
	/// Inspector tuning values. Of these, this class only reads DEF_minus_figura, which is the
	/// score change applied in after_korzina_anim when a piece is discarded.
	/// </summary>
	public int DEF_plus_figura = 10;
	public int DEF_ryadom = 5;
	public int DEF_plus_5 = 5;
	public int DEF_minus_figura = -2;
	public int DEF_plus_sec = 5;
	public int DEF_plus_instrument = 50;
	public int DEF_net_pusto = 500;
	public int DEF_minus_dyrka2 = -50;
	/// <summary>
	/// This is only a default, because Start overwrites it from
	/// ManagerGlobaLFunc.PStrCurThrowScenes. It indexes sc01_mas_goal, sc01_mas_min and
	/// sc01_mas_sec, which hold 150 entries, so it must stay within 0..149.
	/// </summary>
	public int level = 6;

	public  GameObject time_red;
	public  GameObject particles_disappear; 
	public GameObject text_ochki_temp;
	public GameObject text_ochki_temp_red;

	public GameObject digit_ochki_level;		
	public GameObject digit_cel;	
	public GameObject digit_level;
	public GameObject text_ochki;
	public GameObject text_total;
	public GameObject text_vremya;
	public GameObject text_level;
	public GameObject text_menu;

	public GameObject digit_molotok;
	public GameObject digit_kirpich;
	
	public GameObject text_begin_uroven;
	public GameObject text_begin_cel;

	/// <summary>
	/// Sibling components fetched in Start from analiz_obj, init_obj, ochki_obj and hero_obj. They
	/// stay null until Start has run, so no method that uses them can be called before Start.
	/// </summary>
	sc01_analiz_class Panaliz;
	sc01_init_class Pinit;
	sc01_ochki_class Pochki;
	sc01_hero_anim_class Phero;
	
	public GameObject ochki_obj;
	public GameObject begin_fon;
	public GameObject info_fon;
	public GameObject time_control_obj;
	public GameObject analiz_obj;
	public GameObject init_obj;
	public GameObject hero_obj;
	public GameObject help_obj;
	
	/// <summary>
	/// detal_type is the shape code (1..27, or 0 for none) of the piece currently held, and
	/// detal_num is its slot (1..20) in mas_detal. set_detal_type writes both; Update,
	/// sc01_put_processing and the korzina methods read them.
	/// </summary>
	public int detal_type;
	public int detal_num;

	/// <summary>
	/// Template for the board cells. Start instantiates it once for each of the 196 cells and then
	/// deactivates the template itself.
	/// </summary>
	public GameObject fishka_temp;	
	public GameObject detal_01;
	public GameObject detal_02;
	public GameObject detal_03;
	public GameObject detal_04;
	public GameObject detal_05;
	public GameObject detal_06;
	public GameObject detal_07;
	public GameObject detal_08;
	public GameObject detal_09;
	public GameObject detal_10;
	public GameObject detal_11;
	public GameObject detal_12;
	public GameObject detal_13;
	public GameObject detal_14;
	public GameObject detal_15;
	public GameObject detal_16;
	public GameObject detal_17;
	public GameObject detal_18;
	public GameObject detal_19;
	public GameObject detal_20;
	
	public Sprite figura_01;						//обычные детали
	public Sprite figura_02;
	public Sprite figura_03;
	public Sprite figura_04;
	public Sprite figura_05;
	public Sprite figura_06;
	public Sprite figura_07;
	public Sprite figura_08;
	public Sprite figura_09;
	public Sprite figura_10;
	
	/// <summary>
	/// ten is the look of an empty cell. The five colours fill mas_color[1..5], and korichnevy
	/// marks cells filled by kirpich_pressed.
	/// </summary>
	public Sprite ten;
	public Sprite green;
	public Sprite violet;
	public Sprite blue;
	public Sprite yellow;
	public Sprite red;
	public Sprite korichnevy;
	
	/// <summary>
	/// Four variants for cells whose Buf_Index is 10. sc01_start_level picks one by level band, or
	/// picks one at random in arcade mode.
	/// </summary>
	public Sprite kirpich_1;
	public Sprite kirpich_2;
	public Sprite kirpich_3;
	public Sprite kirpich_4;
	
	/// <summary>
	/// Frames of the korzina button animation, stored in mas_korzina_sprite at indices 1..6. Index
	/// 0 stays null and is never shown, because num_korzina_sprite never drops below 1.
	/// </summary>
	public Sprite korzina_1;
	public Sprite korzina_2;
	public Sprite korzina_3;
	public Sprite korzina_4;
	public Sprite korzina_5;
	public Sprite korzina_6;
	private Sprite[] mas_korzina_sprite;
	/// <summary>
	/// num_korzina_sprite is the frame currently shown (1..6). f_vpered is the direction: 1 counts
	/// up, 2 counts down.
	/// </summary>
	private int num_korzina_sprite = 1;
	private int f_vpered = 1;
	private int test_max = 27;
	
	public GameObject button_korzina;

	public GameObject siluet_1;
	
	/// <summary>
	/// Ten star objects, all hidden again at each level start by sc01_start_level.
	/// </summary>
	public GameObject star_01;
	public GameObject star_02;
	public GameObject star_03;
	public GameObject star_04;
	public GameObject star_05;
	public GameObject star_06;
	public GameObject star_07;
	public GameObject star_08;
	public GameObject star_09;
	public GameObject star_10;
	
	public GameObject glow_01;
	public GameObject glow_02;
	public GameObject glow_03;
	public GameObject glow_04;
	public GameObject glow_05;
	public GameObject glow_06;
	public GameObject glow_07;
	public GameObject glow_08;
	public GameObject glow_09;
	public GameObject glow_10;
	
	/// <summary>
	/// Nonzero while a piece follows the mouse. Update only drags and previews in that state. A
	/// successful placement and korzina_processing both reset it to 0.
	/// </summary>
	public int f_attached = 0;
	private Sprite[] mas_color;
	private Vector3 cur_mouse_pos;
	/// <summary>
	/// Cell state, one int per cell, indexed as column + row * 14. 0 is empty, 1..5 are colour
	/// codes copied from detal_color, 6 is set by kirpich_pressed, and 10 marks cells drawn with a
	/// kirpich sprite. Only 0 counts as free for placing, previewing or kirpich_pressed.
	/// </summary>
	public int[] Buf_Index;
	/// <summary>
	/// World-space centre of each cell, filled in Start from the top-left cell and the pitch Sdvig.
	/// </summary>
	public float[] Xpos_kletka;
	public float[] Ypos_kletka;
	/// <summary>
	/// One sprite object per cell. An inactive clone is how an empty cell looks, and the drag
	/// preview temporarily activates the clones of empty cells.
	/// </summary>
	public GameObject[] mas_fishka_clone;
	/// <summary>
	/// Shape code (1..27) of the piece in each slot 1..20. Index 0 is never used, so slot numbers
	/// index the array directly.
	/// </summary>
	public int[] Buf_Index_Place;
	private GameObject[] mas_detal;
	public float[] Xpos_detal;
	public float[] Ypos_detal;
	/// <summary>
	/// Cell pitch in world units, set to 0.30 in Start. Half of it is the margin around the outer
	/// cell centres in every board bounds test.
	/// </summary>
	public float Sdvig;
	/// <summary>
	/// Output of sc01_get_index, read right after the call by the method that made it. It is a
	/// field rather than a return value, so each caller must call sc01_get_index before reading it.
	/// </summary>
	public int index_cur;
	/// <summary>
	/// Home position of each piece slot, captured in Start before any piece moves. A piece is sent
	/// back here after it is placed or discarded.
	/// </summary>
	public Vector3[] detal_init_position;
	/// <summary>
	/// Cells that a placement will fill, collected by sc01_put_processing. Shapes of two or three
	/// cells leave the later entries stale, which is harmless because the fill loop stops at
	/// detal_max_kletok for the shape.
	/// </summary>
	public int[] index_detal;
	private int[] detal_color;
	/// <summary>
	/// Lookup tables indexed by shape code 1..27. detal_max_kletok is the number of cells the shape
	/// covers, and detal_color is the colour code written into Buf_Index.
	/// </summary>
	private int[] detal_max_kletok;
	/// <summary>
	/// Per-shape offsets between the mouse and the dragged sprite. Each is 0 or plus or minus half
	/// a cell, and Update subtracts them from the pointer position.
	/// </summary>
	public float[] deltaX;
	public float[] deltaY;
	/// <summary>
	/// Per-level goal and time tables with 150 entries, indexed by level. This class only reads
	/// them.
	/// </summary>
	public int[] sc01_mas_goal;
	public int[] sc01_mas_min;
	public int[] sc01_mas_sec;
	/// <summary>
	/// ochki_level is this level's score shown in digit_ochki_level. ochki_total is loaded in Start
	/// from total_points or max_points, depending on the mode. cel_temp is the goal shown on the
	/// begin panel.
	/// </summary>
	public int ochki_level = 0;
	public int ochki_total;
	public int cel_temp;

	/// <summary>
	/// num_molotok and num_kirpich count the remaining uses and are reset to 5 in sc01_start_level.
	/// f_molotok and f_kirpich are cleared here when their counter reaches 0.
	/// </summary>
	public int f_molotok;
	public int f_kirpich;
	public int num_molotok;
	public int num_kirpich;
	public int f_ubiraem;
	/// <summary>
	/// Set to 1 by sc01_ubrat_begin. While it is 1, Update reveals the occupied cells one at a
	/// time, then clears it.
	/// </summary>
	public int f_pokazivaem = 0;
	/// <summary>
	/// Time of the last animation step. It is shared by the korzina animation and the reveal in
	/// Update, so the two should not run at the same moment.
	/// </summary>
	private float TimeToGo;
	/// <summary>
	/// Next cell index the reveal will look at, 0..195. It is reset to 0 when the reveal finishes.
	/// </summary>
	private int num_pokaz;
	/// <summary>
	/// Ensures the piece fade-in in sc01_start_level happens only on the first level start of this
	/// scene.
	/// </summary>
	private int first_time = 0;
	private int f_korzina_anim = 0;
	
	public GameObject podskazka_obj;
	private  sc01_podskazka_class Psc01_podskazka_class;

	private ManagerGlobaLFunc PMClobalFunc;
	
	
	
	
	
	/// <summary>
	/// Scene setup. Order matters: components and grid positions must exist before the lookup
	/// tables and pieces are built, and the level must be chosen before labels are filled. The
	/// method ends by scheduling sc01_start_level one second later, by its name.
	/// </summary>
	void Start () {
		
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		Panaliz = analiz_obj.GetComponent<sc01_analiz_class> ();
		Pinit = init_obj.GetComponent<sc01_init_class> ();
		Pochki = ochki_obj.GetComponent<sc01_ochki_class> ();
		Phero = hero_obj.GetComponent<sc01_hero_anim_class> ();
		Psc01_podskazka_class = podskazka_obj.GetComponent<sc01_podskazka_class> ();
		// This is a static flag on ManagerGlobaLFunc, so the setting applies through the manager
		// rather than only to this object.
		ManagerGlobaLFunc.F_deactivate_right_mouse_click = true;

		sc01_mas_goal = new int[150];
		sc01_mas_min = new int[150];
		sc01_mas_sec = new int[150];

		// 196 = 14 * 14 cells. Every per-cell array uses this size, and loops run from 0 to 195.
		Buf_Index = new int[196];
		Xpos_kletka = new float[196];
		Ypos_kletka = new float[196];
		mas_fishka_clone = new GameObject[196];

		// Centre of the top-left cell. Every other centre is derived from it, and the bounds tests
		// add or subtract half of Sdvig around it.
		Xpos_kletka [0] = -0.8f;
		Ypos_kletka [0] = 2.1f;
		
		Sdvig = 0.30f;
		int num;
		int num2;
		// The grid is row-major, with num as the row and num2 as the column, and rows go downward.
		// For example, index 15 is row 1, column 1: x = -0.8 + 0.3 = -0.5 and y = 2.1 - 0.3 = 1.8.
		// Index 182 (row 13, column 0) is the bottom-left cell at y = -1.8.
		for (num = 0; num <= 13; num++) {
			for (num2 = 0; num2 <= 13; num2++) {
				Xpos_kletka [num2 + num * 14] = Xpos_kletka [0] + num2 * Sdvig;
				Ypos_kletka [num2 + num * 14] = Ypos_kletka [0] - num * Sdvig;
			}	
		}
		
		// Every cell starts hidden with the empty sprite at depth 180. The reveal later activates
		// only the occupied cells.
		for (num2 = 0; num2 <= 195; num2++) {
			mas_fishka_clone[num2] = Instantiate(fishka_temp);
			mas_fishka_clone[num2].transform.position = new Vector3(Xpos_kletka[num2], Ypos_kletka[num2], 180.0f);
			mas_fishka_clone[num2].GetComponent<SpriteRenderer>().sprite = ten;
			mas_fishka_clone[num2].SetActive(false);
		}
		
		fishka_temp.SetActive(false);
		
		
		// Seven entries so that frame numbers 1..6 index directly.
		mas_korzina_sprite = new Sprite[7];;
		mas_korzina_sprite[1] = korzina_1;
		mas_korzina_sprite[2] = korzina_2;
		mas_korzina_sprite[3] = korzina_3;
		mas_korzina_sprite[4] = korzina_4;
		mas_korzina_sprite[5] = korzina_5;
		mas_korzina_sprite[6] = korzina_6;
		
		// Four entries cover the largest shapes. 300 lies outside the board and is a placeholder
		// until the first placement writes real cells.
		index_detal = new int[4];
		
		for (num2 = 0; num2 < 4; num2++) {
			index_detal [num2] = 300;
		}
		
		// 21 entries with index 0 unused, so slot numbers 1..20 index directly. The positions are
		// read before the loop below moves or hides any piece.
		detal_init_position = new Vector3[21];
		
		detal_init_position [1] = detal_01.transform.position;
		detal_init_position [2] = detal_02.transform.position;
		detal_init_position [3] = detal_03.transform.position;
		detal_init_position [4] = detal_04.transform.position;
		detal_init_position [5] = detal_05.transform.position;
		detal_init_position [6] = detal_06.transform.position;
		detal_init_position [7] = detal_07.transform.position;
		detal_init_position [8] = detal_08.transform.position;
		detal_init_position [9] = detal_09.transform.position;
		detal_init_position [10] = detal_10.transform.position;
		detal_init_position [11] = detal_11.transform.position;
		detal_init_position [12] = detal_12.transform.position;
		detal_init_position [13] = detal_13.transform.position;
		detal_init_position [14] = detal_14.transform.position;
		detal_init_position [15] = detal_15.transform.position;
		detal_init_position [16] = detal_16.transform.position;
		detal_init_position [17] = detal_17.transform.position;
		detal_init_position [18] = detal_18.transform.position;
		detal_init_position [19] = detal_19.transform.position;
		detal_init_position [20] = detal_20.transform.position;
		
		// Cell count for each shape code. It must match the number of cells checked in the same
		// case of sc01_put_processing: codes 5, 6 and 13..16 check three cells, 11 and 12 check
		// two, and the rest check four.
		detal_max_kletok = new int[28]; 
		
		detal_max_kletok[1] =	4;
		detal_max_kletok[2] =	4;
		detal_max_kletok[3] =	4;
		detal_max_kletok[4] =	4;
		detal_max_kletok[5] =	3;
		detal_max_kletok[6] =	3;
		detal_max_kletok[7] =	4;
		detal_max_kletok[8] =	4;
		detal_max_kletok[9] =	4;
		detal_max_kletok[10] =	4;
		detal_max_kletok[11] =	2;
		detal_max_kletok[12] =	2;
		detal_max_kletok[13] =	3;
		detal_max_kletok[14] =	3;
		detal_max_kletok[15] =	3;
		detal_max_kletok[16] =	3;
		detal_max_kletok[17] =	4;
		detal_max_kletok[18] =	4;
		detal_max_kletok[19] =	4;
		detal_max_kletok[20] =	4;
		detal_max_kletok[21] =	4;
		detal_max_kletok[22] =	4;
		detal_max_kletok[23] =	4;
		detal_max_kletok[24] =	4;
		detal_max_kletok[25] =	4;
		detal_max_kletok[26] =	4;
		detal_max_kletok[27] =	4;
		
		
		
		// Colour code for each shape code, used as an index into mas_color (1..5). All rotations
		// of one shape share a colour; for example, codes 7..10 are all 2 and 17..20 are all 5.
		detal_color = new int[28];
		
		detal_color[1] = 1;
		detal_color[2] = 1;
		detal_color[3] = 2;
		detal_color[4] = 2;
		detal_color[5] = 3;
		detal_color[6] = 3;
		detal_color[7] = 2;
		detal_color[8] = 2;
		detal_color[9] = 2;
		detal_color[10] = 2;
		detal_color[11] = 3;
		detal_color[12] = 3;
		detal_color[13] = 4;
		detal_color[14] = 4;
		detal_color[15] = 4;
		detal_color[16] = 4;
		detal_color[17] = 5;
		detal_color[18] = 5;
		detal_color[19] = 5;
		detal_color[20] = 5;
		detal_color[21] = 4;
		detal_color[22] = 4;
		detal_color[23] = 1;
		detal_color[24] = 1;
		detal_color[25] = 1;
		detal_color[26] = 1;
		detal_color[27] = 5;
		
		deltaX = new float[28];
		deltaY = new float[28];
		
		// Pol is half a cell, 0.15. Shape 1 covers index-2 to index+1 and has deltaX = +0.15, so
		// Update draws its sprite 0.15 left of the pointer, which centres it over its four cells.
		float Pol = Sdvig / 2.0f;
		
		deltaX[1] = 0.0f + Pol;
		deltaX[2] = 0.0f;
		deltaX[3] = 0.0f;
		deltaX[4] = 0.0f - Pol;
		
		deltaX[5] = 0.0f;
		deltaX[6] = 0.0f;
		
		deltaX[7] = 0.0f;
		deltaX[8] = 0.0f + Pol;
		deltaX[9] = 0.0f;
		deltaX[10] = 0.0f - Pol;
		
		deltaX[11] = 0.0f - Pol;
		deltaX[12] = 0.0f;
		
		deltaX[13] = 0.0f - Pol;
		deltaX[14] = 0.0f + Pol;
		deltaX[15] = 0.0f + Pol;
		deltaX[16] = 0.0f - Pol;
		
		deltaX[17] = 0.0f;
		deltaX[18] = 0.0f - Pol;
		deltaX[19] = 0.0f;
		deltaX[20] = 0.0f + Pol;
		
		deltaX[21] = 0.0f;
		deltaX[22] = 0.0f - Pol;
		
		deltaX[23] = 0.0f;
		deltaX[24] = 0.0f + Pol;
		
		deltaX[25] = 0.0f;
		deltaX[26] = 0.0f - Pol;
		
		deltaX[27] = 0.0f - Pol;
		
		
		deltaY[1] = 0.0f;
		deltaY[2] = 0.0f - Pol;
		deltaY[3] = 0.0f + Pol;
		deltaY[4] = 0.0f;
		deltaY[5] = 0.0f;
		
		deltaY[6] = 0.0f;
		deltaY[7] = 0.0f + Pol;
		deltaY[8] = 0.0f;
		deltaY[9] = 0.0f - Pol;
		deltaY[10] = 0.0f;
		
		deltaY[11] = 0.0f;
		deltaY[12] = 0.0f - Pol;
		deltaY[13] = 0.0f + Pol;
		
		deltaY[14] = 0.0f + Pol;
		deltaY[15] = 0.0f - Pol;
		deltaY[16] = 0.0f - Pol;
		deltaY[17] = 0.0f - Pol;
		deltaY[18] = 0.0f;
		deltaY[19] = 0.0f + Pol;
		deltaY[20] = 0.0f;
		deltaY[21] = 0.0f - Pol;
		
		deltaY[22] = 0.0f;
		deltaY[23] = 0.0f + Pol;
		
		deltaY[24] = 0.0f;
		deltaY[25] = 0.0f - Pol;
		
		deltaY[26] = 0.0f;
		deltaY[27] = 0.0f - Pol;
		
		
		// Shape code for each slot 1..20, filled by the loop below and replaced after each
		// placement or discard.
		Buf_Index_Place = new int[21];
		
		mas_detal = new GameObject[21];
		
		mas_detal [1] = detal_01;
		mas_detal [2] = detal_02;
		mas_detal [3] = detal_03;
		mas_detal [4] = detal_04;
		mas_detal [5] = detal_05;
		mas_detal [6] = detal_06;
		mas_detal [7] = detal_07;
		mas_detal [8] = detal_08;
		mas_detal [9] = detal_09;
		mas_detal [10] = detal_10;
		mas_detal [11] = detal_11;
		mas_detal [12] = detal_12;
		mas_detal [13] = detal_13;
		mas_detal [14] = detal_14;
		mas_detal [15] = detal_15;
		mas_detal [16] = detal_16;
		mas_detal [17] = detal_17;
		mas_detal [18] = detal_18;
		mas_detal [19] = detal_19;
		mas_detal [20] = detal_20;
		
		// Each slot gets a random shape 1..27, because integer Random.Range excludes its upper
		// bound of 28. sc01_generate_detal sets the sprite and angle. The pieces stay inactive
		// until sc01_start_level fades some of them in.
		for (num2 = 1; num2 <= 20; num2++) {
			mas_detal [num2].SetActive (false);
			Buf_Index_Place [num2] = UnityEngine.Random.Range (1, 28);
			sc01_generate_detal (mas_detal [num2], Buf_Index_Place [num2]);
		}
		
		// Index 0 is unused, so colour codes 1..5 from detal_color index directly.
		mas_color = new Sprite[6];
		
		mas_color [1] = green;
		mas_color [2] = violet;
		mas_color [3] = blue;
		mas_color [4] = yellow;
		mas_color [5] = red;
		
		// Input is locked from scene start. It is only unlocked by unlock, which is invoked after
		// the cell reveal in Update finishes.
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		Debug.Log("MY LOCK");

		// A nonzero is_level_menu takes precedence over the stored level.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu == 0) {
			level = ManagerGlobaLFunc.PStrCurThrowScenes.level;
		}
		else {
			level = ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu;
		}

		// regim_arkada 1 is the arcade mode: the level label shows max_kubik and the total uses
		// max_points. Otherwise they show level and total_points.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada == 1) {
			digit_level.GetComponent<TextMesh> ().text = ManagerGlobaLFunc.PStrCurThrowScenes.max_kubik.ToString();
		} else {
			digit_level.GetComponent<TextMesh> ().text = level.ToString();
		}

		if (ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada == 0) {
			ochki_total = ManagerGlobaLFunc.PStrCurThrowScenes.total_points;
		} else {
			ochki_total = ManagerGlobaLFunc.PStrCurThrowScenes.max_points;
		}
		
		digit_cel.GetComponent<TextMesh>().text = 0.ToString();
		
		ochki_level = 0;
		digit_ochki_level.GetComponent<TextMesh>().text = ochki_level.ToString();
		
		
		//== text
		xml_processing.ReadTagFromXmlFile(En_typeXml.notes, "text_ochki_main");
		// ReadTagFromXmlFile keeps its result inside xml_processing, so GetLastXmlOperState must
		// be checked before GetXmlAttrValue. If the read fails, the label is set to an empty
		// string. The same pattern repeats for every label below.
		string temporary_string_text_ochki_main = string.Empty;
		
		if (xml_processing.GetLastXmlOperState()) {
			temporary_string_text_ochki_main = xml_processing.GetXmlAttrValue("text");
		} else {
			temporary_string_text_ochki_main = string.Empty;
		}
		
		text_ochki.GetComponent<TextMesh>().text = temporary_string_text_ochki_main;
		//==
		
		if (ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada == 0) {
			
			//== text_total
			xml_processing.ReadTagFromXmlFile(En_typeXml.notes, "text_goal");
			// In normal mode, text_total gets the goal caption; the arcade branch below gives it
			// the max caption instead.
			string temporary_string_text_goal = string.Empty;
			
			if (xml_processing.GetLastXmlOperState()) {
				temporary_string_text_goal = xml_processing.GetXmlAttrValue("text");
			} else {
				temporary_string_text_goal = string.Empty;
			}
			
			text_total.GetComponent<TextMesh>().text = temporary_string_text_goal;
			//==
			
		} else {
			
			//== text_max_main
			xml_processing.ReadTagFromXmlFile(En_typeXml.notes, "text_max_main");
			string temporary_string_text_max_main = string.Empty;
			
			if (xml_processing.GetLastXmlOperState()) {
				temporary_string_text_max_main = xml_processing.GetXmlAttrValue("text");
			} else {
				temporary_string_text_max_main = string.Empty;
			}
			
			text_total.GetComponent<TextMesh>().text = temporary_string_text_max_main;
			//==
			
		}
		
		//== text_vremya_main
		xml_processing.ReadTagFromXmlFile(En_typeXml.notes, "text_vremya_main");
		// The time caption is the same in both modes, so it sits outside the regim_arkada
		// branches.
		string temporary_string_text_vremya_main = string.Empty;
		
		if (xml_processing.GetLastXmlOperState()) {
			temporary_string_text_vremya_main = xml_processing.GetXmlAttrValue("text");
		} else {
			temporary_string_text_vremya_main = string.Empty;
		}
		
		text_vremya.GetComponent<TextMesh>().text = temporary_string_text_vremya_main;
		//==
		
		if (ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada == 0) {
			
			//== text_level
			xml_processing.ReadTagFromXmlFile(En_typeXml.notes, "text_level_main");
			// In normal mode text_level gets the level caption, and in arcade mode it gets the
			// max_kubik caption, matching the number set in digit_level above.
			string temporary_string_text_level_text_level_main = string.Empty;
			
			if (xml_processing.GetLastXmlOperState()) {
				temporary_string_text_level_text_level_main = xml_processing.GetXmlAttrValue("text");
			} else {
				temporary_string_text_level_text_level_main = string.Empty;
			}
			
			text_level.GetComponent<TextMesh>().text = temporary_string_text_level_text_level_main;
			//==
		
		} else {
			
			//== text_max_kubik
			xml_processing.ReadTagFromXmlFile(En_typeXml.notes, "text_max_kubik");
			string temporary_string_text_max_kubik = string.Empty;
			
			if (xml_processing.GetLastXmlOperState()) {
				temporary_string_text_max_kubik = xml_processing.GetXmlAttrValue("text");
			} else {
				temporary_string_text_max_kubik = string.Empty;
			}
			
			text_level.GetComponent<TextMesh>().text = temporary_string_text_max_kubik;
			//==
			
		}
		
		//== text_menu_main
		xml_processing.ReadTagFromXmlFile(En_typeXml.notes, "text_menu_main");
		// The menu caption is set the same way in both modes.
		string temporary_string_text_menu_main = string.Empty;
		
		if (xml_processing.GetLastXmlOperState()) {
			temporary_string_text_menu_main = xml_processing.GetXmlAttrValue("text");
		} else {
			temporary_string_text_menu_main = string.Empty;
		}
		
		text_menu.GetComponent<TextMesh>().text = temporary_string_text_menu_main;
		//==
		
		Invoke ("sc01_start_level", 1);
		
	}
	
	/// <summary>
	/// Advances the held piece to its next rotation. It locks input and starts the turn animation
	/// in sc01_detal_rotate_class on the piece. It then changes only the shape code, not the sprite
	/// or angle, so the visible turn relies on start_move. Finally it calls set_detal_type so that
	/// the preview in Update and the next placement use the new footprint.
	/// </summary>
	public void sc01_rotate_figura() {	
		int num = detal_num;
		
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		
		ManagerSound.PlaySound ("povorot", 2);
		
		GameObject mas = mas_detal[num];
		mas.GetComponent<sc01_detal_rotate_class> ().start_move();
		
		// Two-way shapes swap (1 and 2, 3 and 4, 5 and 6, 11 and 12, 21 and 22). Four-way shapes
		// step backward through their group: 7 goes to 10, 10 to 9, 9 to 8 and 8 to 7. In
		// sc01_generate_detal those codes are drawn at 0, 90, 180 and 270 degrees, so each step is
		// a 90 degree turn. Code 27 maps to itself.
		switch (Buf_Index_Place [num]) {
		case 1: 	
			Buf_Index_Place [num] = 2;
			break;
		case 2: 	
			Buf_Index_Place [num] = 1;
			break;
		case 3: 	
			Buf_Index_Place [num] = 4;
			break;
		case 4: 	
			Buf_Index_Place [num] = 3;
			break;
		case 5: 	
			Buf_Index_Place [num] = 6;
			break;
		case 6: 	
			Buf_Index_Place [num] = 5;
			break;
		case 7: 	
			Buf_Index_Place [num] = 10;
			break;
		case 8: 	
			Buf_Index_Place [num] = 7;
			break;
		case 9: 	
			Buf_Index_Place [num] = 8;
			break;
		case 10: 	
			Buf_Index_Place [num] = 9;
			break;
		case 11: 	
			Buf_Index_Place [num] = 12;
			break;
		case 12: 	
			Buf_Index_Place [num] = 11;
			break;
		case 13: 	
			Buf_Index_Place [num] = 16;
			break;
		case 14: 	
			Buf_Index_Place [num] = 13;
			break;
		case 15: 	
			Buf_Index_Place [num] = 14;
			break;
		case 16: 	
			Buf_Index_Place [num] = 15;
			break;
		case 17: 	
			Buf_Index_Place [num] = 20;
			break;
		case 18: 	
			Buf_Index_Place [num] = 17;
			break;
		case 19: 	
			Buf_Index_Place [num] = 18;
			break;
		case 20: 	
			Buf_Index_Place [num] = 19;
			break;
		case 21: 	
			Buf_Index_Place [num] = 22;
			break;
		case 22: 	
			Buf_Index_Place [num] = 21;
			break;
		case 23: 	
			Buf_Index_Place [num] = 26;
			break;
		case 24: 	
			Buf_Index_Place [num] = 23;
			break;
		case 25: 	
			Buf_Index_Place [num] = 24;
			break;
		case 26: 	
			Buf_Index_Place [num] = 25;
			break;
		case 27: 	
			Buf_Index_Place [num] = 27;
			break;
		}
		
		set_detal_type (num);
	}
	
	/// <summary>
	/// Routes a click while holding a piece. The parameter hides the field of the same name. Inside
	/// the board, meaning x in (-0.95, 3.25) and y in (-1.95, 2.25) with the default Sdvig, it
	/// tries to place the piece. Anywhere else it rotates the piece.
	/// </summary>
	public void trigger_pressed(Vector3 cur_mouse_pos) {
		if ((cur_mouse_pos.x > (Xpos_kletka [0] - Sdvig / 2.0f) && cur_mouse_pos.x < (Xpos_kletka [13] + Sdvig / 2.0f)) &&
			(cur_mouse_pos.y < (Ypos_kletka [0] + Sdvig / 2.0f) && cur_mouse_pos.y > (Ypos_kletka [182] - Sdvig / 2.0f))) {
			sc01_put_processing(cur_mouse_pos);
		} else {
			sc01_rotate_figura();
		}
	}
	
	/// <summary>
	/// Prepares one level. It resets the stars, runs Pinit.init_game, fills the begin panel, sets
	/// the goal and counters, draws the cells from Buf_Index and schedules sc01_ubrat_begin after
	/// three seconds.
	/// </summary>
	public void sc01_start_level() {
		// Places time_red at a fixed spot and queues a pulse on it with ManagerPackOperation.
		time_red.transform.position = new Vector3 (2.125f, 4.916f, 189.0f);
		ManagerPackOperation.QueuePulseSprite (time_red, 1.0f, 1.0f, 1.0f, 0.0f, false, true, 1.0f);
		
		star_01.SetActive (false);
		star_02.SetActive (false);
		star_03.SetActive (false);
		star_04.SetActive (false);
		star_05.SetActive (false);
		star_06.SetActive (false);
		star_07.SetActive (false);
		star_08.SetActive (false);
		star_09.SetActive (false);
		star_10.SetActive (false);
		// Runs before the loop below reads Buf_Index to choose cell sprites.
		Pinit.init_game ();
		
		// Runs only on the first level start. The nested tests exclude slots 1, 4, 5, 8, 9, 12,
		// 13, 16, 17 and 20, so only slots 2, 3, 6, 7, 10, 11, 14, 15, 18 and 19 are faded in.
		if (first_time == 0) {
			first_time = 1;
			int num2;
			for (num2 = 1; num2 <= 20; num2++) {
				if (num2 != 1) {
					if (num2 != 4) {
						if (num2 != 5) {
							if (num2 != 8) {
								if (num2 != 9) {
									if (num2 != 12) {
										if (num2 != 13) {
											if (num2 != 16) {
												if (num2 != 17) {
													if (num2 != 20) {
														ManagerPackOperation.QueueAppearDisappearSprite(mas_detal[num2], 0.3f, 1.0f, true, false, false, false);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		
		// In arcade mode the begin panel shows the text_next caption in place of a level number.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada == 1) {
			
			//== next
			xml_processing.ReadTagFromXmlFile(En_typeXml.notes, "text_next");
			string temporary_string_next = string.Empty;
			
			if (xml_processing.GetLastXmlOperState()) {
				temporary_string_next = xml_processing.GetXmlAttrValue("text");
			} else {
				temporary_string_next = string.Empty;
			}
			
			begin_fon.GetComponent<sc01_begin_class>().digit_level.GetComponent<TextMesh> ().text = temporary_string_next;
			//==
			
			
		} else {
			begin_fon.GetComponent<sc01_begin_class>().digit_level.GetComponent<TextMesh> ().text = level.ToString ();
		}

		//== text_level
		xml_processing.ReadTagFromXmlFile(En_typeXml.notes, "text_level");
		string temporary_string_text_level = string.Empty;
		
		if (xml_processing.GetLastXmlOperState()) {
			temporary_string_text_level = xml_processing.GetXmlAttrValue("text");
		} else {
			temporary_string_text_level = string.Empty;
		}
		
		text_begin_uroven.GetComponent<TextMesh>().text = temporary_string_text_level;
		//==

		//== goal
		xml_processing.ReadTagFromXmlFile(En_typeXml.notes, "text_goal");
		string temporary_string_text_goal2 = string.Empty;
		
		if (xml_processing.GetLastXmlOperState()) {
			temporary_string_text_goal2 = xml_processing.GetXmlAttrValue("text");
		} else {
			temporary_string_text_goal2 = string.Empty;
		}
		
		text_begin_cel.GetComponent<TextMesh>().text = temporary_string_text_goal2;
		//==

		if (ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada == 1) {
			// The arcade goal is random in 3500..6499, because the integer upper bound is
			// excluded. In normal mode the goal comes from the level table.
			cel_temp = UnityEngine.Random.Range (3500, 6500);
		} else {
			cel_temp = sc01_mas_goal [level];
		}
		
		begin_fon.GetComponent<sc01_begin_class>().digit_goal.GetComponent<TextMesh>().text = cel_temp.ToString();
		
		ManagerPackOperation.QueueAppearDisappearSprite(begin_fon, 0.3f, 1.0f, true, false, false, false);
		
		// Called after cel_temp has already been read from sc01_mas_goal and shown on the begin
		// panel.
		Pinit.init_levels ();
		
		// The goal display shows cel_temp in normal mode and max_points in arcade mode.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada == 0) {
			digit_cel.GetComponent<TextMesh> ().text = cel_temp.ToString ();
		} else {
			digit_cel.GetComponent<TextMesh>().text = ManagerGlobaLFunc.PStrCurThrowScenes.max_points.ToString();
		}
		
		ochki_level = 0;
		digit_ochki_level.GetComponent<TextMesh>().text = ochki_level.ToString();
		
		
		// Arcade mode draws one brick variant, 1..4, per level start, so every brick cell on the
		// board matches.
		int num = UnityEngine.Random.Range (1, 5);
		for (int num2 = 0; num2 <= 195; num2++) {
			// Normal mode chooses the brick sprite by level band: 1..25 gives kirpich_1, 26..50
			// gives kirpich_2, 51..75 gives kirpich_3 and above 75 gives kirpich_4. For example,
			// level 30 gives kirpich_2.
			if (Buf_Index [num2] == 10) {
				if (ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada == 0) {
					if (level <= 25) {
						mas_fishka_clone [num2].GetComponent<SpriteRenderer> ().sprite = kirpich_1;
					}
					if ((level > 25) && (level <= 50)) {
						mas_fishka_clone [num2].GetComponent<SpriteRenderer> ().sprite = kirpich_2;
					}
					if ((level > 50) && (level <= 75)) {
						mas_fishka_clone [num2].GetComponent<SpriteRenderer> ().sprite = kirpich_3;
					}
					if (level > 75) {
						mas_fishka_clone [num2].GetComponent<SpriteRenderer> ().sprite = kirpich_4;
					}
				} else {
					switch (num) {
					case 1:
						mas_fishka_clone [num2].GetComponent<SpriteRenderer> ().sprite = kirpich_1;
						break;
					case 2:
						mas_fishka_clone [num2].GetComponent<SpriteRenderer> ().sprite = kirpich_2;
						break;
					case 3:
						mas_fishka_clone [num2].GetComponent<SpriteRenderer> ().sprite = kirpich_3;
						break;
					case 4:
						mas_fishka_clone [num2].GetComponent<SpriteRenderer> ().sprite = kirpich_4;
						break;
					}
				}
			} else {
				// Every cell whose code is not 10 gets the empty sprite here, whatever its code
				// is.
				mas_fishka_clone [num2].GetComponent<SpriteRenderer> ().sprite = ten;
			}
		}
		
		
		// Both tool counters restart at 5 on every level start, and their labels are refreshed to
		// match.
		num_molotok = 5;
		num_kirpich = 5;
		
		digit_molotok.GetComponent<TextMesh>().text = num_molotok.ToString();
		digit_kirpich.GetComponent<TextMesh>().text = num_kirpich.ToString();
		
		// Invoked by name, so renaming sc01_ubrat_begin breaks this call without a compile error.
		Invoke ("sc01_ubrat_begin", 3.0f);
	}
	
	/// <summary>
	/// Ends the begin panel. It sets the timer, makes every cell clone fully opaque and starts the
	/// reveal that Update runs.
	/// </summary>
	private void sc01_ubrat_begin() {
		begin_fon.SetActive(false);
		
		if (ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada == 1) {
			// Arcade mode always gets 3 minutes 30 seconds. Normal mode reads the level's entries
			// from sc01_mas_min and sc01_mas_sec.
			time_control_obj.GetComponent<sc01_time_class> ().digit_min = 3;
			time_control_obj.GetComponent<sc01_time_class> ().digit_sec = 30;
		} else {
			time_control_obj.GetComponent<sc01_time_class> ().digit_min = sc01_mas_min [level];
			time_control_obj.GetComponent<sc01_time_class> ().digit_sec = sc01_mas_sec [level];
		}
		
		int num;
		// Alpha is set on all 196 clones, active or not, so any clone shown later is opaque.
		for (num = 0; num <= 195; num++) {
			Color color = mas_fishka_clone [num].GetComponent<SpriteRenderer> ().color;
			color.a = 1.0f;
			mas_fishka_clone [num].GetComponent<SpriteRenderer> ().color = color;
		}

		// Hands control to Update, which reveals the cells and then starts either the help or the
		// timer.
		f_pokazivaem = 1;
    }
	
	/// <summary>
	/// Sets the sprite and angle of a piece for a shape code. Codes are grouped by sprite: 1..2 use
	/// figura_01, 3..4 figura_02, 5..6 figura_03, 7..10 figura_04, 11..12 figura_05, 13..16
	/// figura_06, 17..20 figura_07, 21..22 figura_08, 23..26 figura_09 and 27 figura_10. A code
	/// outside 1..27 leaves the piece unchanged.
	/// </summary>
	private void sc01_generate_detal(GameObject detal,int index) {
		switch (index) {
		// Two-way shapes use 0 and 90 degrees. Four-way shapes use 0, 270, 180 and 90 degrees in
		// code order, which is why the rotation steps in sc01_rotate_figura go backward through
		// each group.
		case 1: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_01;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			break;
		case 2: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_01;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
			break;
		case 3: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_02;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			break;
		case 4: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_02;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
			break;
		case 5: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_03;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			break;
		case 6: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_03;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
			break;
		case 7: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_04;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			break;
		case 8: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_04;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 270.0f);
			break;
		case 9: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_04;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
			break;
		case 10: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_04;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
			break;
		case 11: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_05;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			break;
		case 12: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_05;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
			break;
		case 13: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_06;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			break;
		case 14: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_06;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 270.0f);
			break;
		case 15: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_06;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
			break;
		case 16: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_06;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
			break;
		case 17: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_07;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			break;
		case 18: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_07;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 270.0f);
			break;
		case 19: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_07;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
			break;
		case 20: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_07;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
			break;
		case 21: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_08;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			break;
		case 22: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_08;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
			break;
		case 23: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_09;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			break;
		case 24: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_09;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 270.0f);
			break;
		case 25: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_09;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
			break;
		case 26: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_09;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
			break;
		case 27: 
			detal.GetComponent<SpriteRenderer>().sprite = figura_10;
			detal.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			break;
		}
	}
	
	/// <summary>
	/// Makes slot num the held piece. It copies the slot's shape code, so detal_type is 0 only
	/// after a placement or discard resets it.
	/// </summary>
	public void set_detal_type(int num) {
		detal_type = Buf_Index_Place[num];
		detal_num = num;
	}
	
	/// <summary>
	/// Unlocks input and loads the next scene. When F_minigame_run_from_mg_menu is false it loads
	/// scene12 and sets exit_from_minigame2 to 1; otherwise it loads minigame_menu.
	/// </summary>
	private void after_excellent() {
		
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		
		if (!UserDefinedClass.F_minigame_run_from_mg_menu) {
			PMClobalFunc.ExitCurrentSceneAndLoadNext("scene12", false, true);
			UserDefinedClass.exit_from_minigame2 = 1;
		} else {
			PMClobalFunc.ExitCurrentSceneAndLoadNext("minigame_menu", false, true);
		}
		
    }
	
	/// <summary>
	/// Clears the cell under the mouse. It computes the cell itself from Input.mousePosition rather
	/// than using a passed position. Empty cells (0) and brick cells (10) are left alone, and every
	/// other code is emptied and its clone hidden.
	/// </summary>
	public void molotok_pressed() {
		
		cur_mouse_pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		sc01_get_index (cur_mouse_pos.x, cur_mouse_pos.y);
		
		if ((Buf_Index [index_cur] != 0) && (Buf_Index [index_cur] != 10)) {
			ManagerSound.PlaySound ("molotok", 2);
			Buf_Index [index_cur] = 0;
			mas_fishka_clone [index_cur].SetActive (false);
			// The sprite is reset to the empty look, so a later preview or reveal does not show
			// the old colour.
			mas_fishka_clone [index_cur].GetComponent<SpriteRenderer> ().sprite = ten;
			
			num_molotok--;
			
			// When the last use is spent, the tool object is taken off the cursor and hidden, and
			// f_molotok is cleared.
			if (num_molotok == 0) {
				// The attached object is fetched before DetachFromCursor so it can still be
				// deactivated after the detach.
				GameObject gameObject = ManagerCursor.AttachedObjToCursor;
				ManagerGlobaLFunc.GetScriptAttachedInterface().DetachFromCursor(true);
				gameObject.SetActive(false);
				
				f_molotok = 0;
			}
			
			digit_molotok.GetComponent<TextMesh>().text = num_molotok.ToString();
		}
	}
	
	/// <summary>
	/// Fills the empty cell under the mouse with code 6 and the korichnevy sprite. Only empty cells
	/// accept it, and each fill spends one of num_kirpich.
	/// </summary>
	public void kirpich_pressed() {
		cur_mouse_pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		sc01_get_index (cur_mouse_pos.x, cur_mouse_pos.y);
		
		if (Buf_Index [index_cur] == 0) {
			ManagerSound.PlaySound ("kirpich", 2);
			Buf_Index [index_cur] = 6;
			mas_fishka_clone [index_cur].SetActive (true);
			mas_fishka_clone [index_cur].GetComponent<SpriteRenderer> ().sprite = korichnevy;
			
			num_kirpich--;
			
			if (num_kirpich == 0) {
				GameObject gameObject = ManagerCursor.AttachedObjToCursor;
				ManagerGlobaLFunc.GetScriptAttachedInterface().DetachFromCursor(true);
				gameObject.SetActive(false);
				
				f_kirpich = 0;
			}
			
			digit_kirpich.GetComponent<TextMesh>().text = num_kirpich.ToString();
			
			// After the fill, the end-of-play check runs: when get_bolshe_odnogo returns false,
			// sc01_podschet_ochkov is called, as after a placement.
			if (Panaliz.get_bolshe_odnogo () == false) {
				Panaliz.sc01_podschet_ochkov ();
			}
		}
	}
	
	/// <summary>
	/// Each frame does one of two things. When no piece is held, it steps the korzina animation and
	/// the cell reveal and then returns. When a piece is held, it moves the piece with the mouse
	/// and redraws the footprint preview.
	/// </summary>
	void Update() {
		
		if (f_attached == 0) {
			
			//== anim_korzina
			if ((f_korzina_anim == 1) && (Time.time - TimeToGo > 0.05)) {
				if (f_vpered == 1) {
					num_korzina_sprite++;
					if (num_korzina_sprite == 6) {
						f_vpered = 2;
						// At the top frame the piece is moved behind the button (z + 1).
						// korzina_processing had placed it in front (z - 1), so the piece appears
						// to drop in.
						mas_detal [detal_num].transform.position = new Vector3 (
							button_korzina.transform.position.x, button_korzina.transform.position.y, button_korzina.transform.position.z + 1f);
					}
				} else {
					num_korzina_sprite--;
					if (num_korzina_sprite == 1) {
						f_korzina_anim = 0;
						f_vpered = 1;
						after_korzina_anim ();
					}
				}
				
				button_korzina.GetComponent<SpriteRenderer>().sprite = mas_korzina_sprite [num_korzina_sprite];
				
				TimeToGo = Time.time;
			}
			//==
			
			if (f_pokazivaem == 1) {
				// The reveal shows one occupied cell per step, with steps at least 0.005 seconds
				// apart.
				if (Time.time - TimeToGo > 0.005f) {
					// Skips empty cells. The num_pokaz < 195 bound stops the scan at the last
					// cell, so num_pokaz never passes 195 while Buf_Index is read.
					while (Buf_Index[num_pokaz] == 0 && num_pokaz < 195)
					{
						num_pokaz++;
					}
					mas_fishka_clone [num_pokaz].SetActive (true);
					
					num_pokaz++;
					// Because the scan stops at 195, it may have just activated cell 195 even
					// though it is empty, so that cell is hidden again here.
					if (num_pokaz == 196) {
						if (Buf_Index [195] == 0) {
							mas_fishka_clone [195].SetActive (false);
						}
						num_pokaz = 0;
						f_pokazivaem = 0;
						// Input unlocks 0.3 seconds after the reveal. The help is shown only the
						// first time pokazali_help is 0; otherwise the timer starts at once.
						Invoke ("unlock", 0.3f);
						if (ManagerGlobaLFunc.PStrCurThrowScenes.pokazali_help == 0) {
							ManagerGlobaLFunc.PStrCurThrowScenes.pokazali_help = 1;
							help_obj.SetActive (true);
							help_obj.GetComponent<sc01_help_class> ().help_begin ();
							help_obj.GetComponent<sc01_help_class> ().start_page ();
						} else {
							time_control_obj.GetComponent<sc01_time_class> ().start_timer ();
						}
						return;
					}
					TimeToGo = Time.time;
				}
				return;
			}
			return;
		}
		
		// Dragging. The piece sprite follows the pointer, shifted by the current shape's deltaX
		// and deltaY, at a fixed depth of 175, while the cells sit at 180.
		cur_mouse_pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		
		Vector3 corrected_pos = cur_mouse_pos;
		corrected_pos.x = cur_mouse_pos.x - deltaX [Buf_Index_Place [detal_num]];
		corrected_pos.y = cur_mouse_pos.y - deltaY [Buf_Index_Place [detal_num]];
		corrected_pos.z = 175.0f;
		mas_detal[detal_num].transform.position = corrected_pos;
		
		// The preview runs only while a shape is held; detal_type is 0 after a placement or
		// discard.
		if (detal_type != 0) {
			
			// Same bounds as trigger_pressed. This test guards sc01_get_index, which does not
			// clamp its result.
			if ((cur_mouse_pos.x > (Xpos_kletka[0] - Sdvig / 2.0f)) && (cur_mouse_pos.x < (Xpos_kletka[13] + Sdvig / 2.0f)) &&
				(cur_mouse_pos.y < (Ypos_kletka[0] + Sdvig / 2.0f)) && (cur_mouse_pos.y > (Ypos_kletka[182] - Sdvig / 2.0f))) {

				// The old preview is hidden before the new one is lit, so only the footprint at
				// the current cell stays visible.
				sc01_get_index(cur_mouse_pos.x, cur_mouse_pos.y);
				sc01_disable_fishki();
				
				// Each case lights the empty cells of one shape's footprint around index_cur.
				// Column edges are tested with index_cur % 14 (0 is the left column, 13 the
				// right), and row edges with > 13 (not the top row) and < 182 (not the bottom
				// row). Cells beyond an edge are simply left out of the preview, whereas
				// sc01_put_processing rejects the whole placement in that case.
				switch (detal_type)	{
				// Shape 1 is four cells in a row, from two left to one right of the pointer. For
				// example, index_cur 16 (row 1, column 2) lights cells 14, 15, 16 and 17. The > 1
				// test keeps index_cur - 2 in the same row.
				case 1:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if ((index_cur % 14) > 0 && (Buf_Index[index_cur-1] == 0)) {
						mas_fishka_clone[index_cur-1].SetActive(true);
					}
					
					if ((index_cur % 14) > 1 && (Buf_Index[index_cur-2] == 0)) {
						mas_fishka_clone[index_cur-2].SetActive(true);
					}
					
					if ((index_cur % 14) < 13 && (Buf_Index[index_cur+1] == 0)) {
						mas_fishka_clone[index_cur+1].SetActive(true);
					}
					break;
				// Shape 2 is four cells in a column, from two rows above to one row below. The >
				// 27 test keeps index_cur - 28 on the board.
				case 2:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur > 13 && (Buf_Index[index_cur-14] == 0)) {
						mas_fishka_clone[index_cur-14].SetActive(true);
					}
					
					if (index_cur > 27 && (Buf_Index[index_cur-28] == 0)) {
						mas_fishka_clone[index_cur-28].SetActive(true);
					}
					
					if (index_cur < 182 && (Buf_Index[index_cur+14] == 0)) {
						mas_fishka_clone[index_cur+14].SetActive(true);
					}
					break;
				// For example, index_cur 30 (row 2, column 2) lights cells 29, 30, 44 and 45: the
				// cell, its left neighbour, the cell below and the cell diagonally down to the
				// right.
				case 3:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if ((index_cur % 14) != 0 && (Buf_Index[index_cur-1] == 0)) {
						mas_fishka_clone[index_cur-1].SetActive(true);
					}
					
					if (index_cur < 182) {
						if (Buf_Index[index_cur+14] == 0) {
							mas_fishka_clone[index_cur+14].SetActive(true);
						}
						
						if ((index_cur % 14) != 13 && (Buf_Index[index_cur+14+1] == 0)) {
							mas_fishka_clone[index_cur+14+1].SetActive(true);
						}
					}
					break;
				case 4:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if ((index_cur % 14) != 13) {
						if (Buf_Index[index_cur+1] == 0) {
							mas_fishka_clone[index_cur+1].SetActive(true);
						}
						
						if (index_cur > 13 && (Buf_Index[index_cur-14+1] == 0)) {
							mas_fishka_clone[index_cur-14+1].SetActive(true);
						}
					}
					
					if (index_cur < 182 && (Buf_Index[index_cur+14] == 0)) {
						mas_fishka_clone[index_cur+14].SetActive(true);
					}
					break;
				// Shapes 5 and 6 are three cells centred on the pointer, across and down
				// respectively.
				case 5:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if ((index_cur % 14) != 0 && (Buf_Index[index_cur-1] == 0)) {
						mas_fishka_clone[index_cur-1].SetActive(true);
					}
					
					if ((index_cur % 14) != 13 && (Buf_Index[index_cur+1] == 0)) {
						mas_fishka_clone[index_cur+1].SetActive(true);
					}
					break;
				case 6: 
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur > 13 && (Buf_Index[index_cur-14] == 0)) {
						mas_fishka_clone[index_cur-14].SetActive(true);
					}
					
					if (index_cur < 182 && (Buf_Index[index_cur+14] == 0)) {
						mas_fishka_clone[index_cur+14].SetActive(true);
					}
					break;
				case 7:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if ((index_cur % 14) != 0 && (Buf_Index[index_cur-1] == 0)) {
						mas_fishka_clone[index_cur-1].SetActive(true);
					}
					
					if ((index_cur % 14) !=13 && (Buf_Index[index_cur+1] == 0)) {
						mas_fishka_clone[index_cur+1].SetActive(true);
					}
					
					if ((index_cur < 182) && (Buf_Index[index_cur+14] == 0)) {
						mas_fishka_clone[index_cur+14].SetActive(true);
					}
					break;
				case 8:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur > 13 && (Buf_Index[index_cur-14] == 0)) {
						mas_fishka_clone[index_cur-14].SetActive(true);
					}
					
					if (index_cur < 182 && (Buf_Index[index_cur+14] == 0)) {
						mas_fishka_clone[index_cur+14].SetActive(true);
					}
					
					if ((index_cur%14) != 0 && (Buf_Index[index_cur-1] == 0)) {
						mas_fishka_clone[index_cur-1].SetActive(true);
					}
					
					break; 
				case 9:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if ((index_cur%14) != 0 && (Buf_Index[index_cur-1] == 0)) {
						mas_fishka_clone[index_cur-1].SetActive(true);
					}
					
					if ((index_cur%14) !=13 && (Buf_Index[index_cur+1] == 0)) {
						mas_fishka_clone[index_cur+1].SetActive(true);
					}
					
					if (index_cur > 13 && (Buf_Index[index_cur-14] == 0)) {
						mas_fishka_clone[index_cur-14].SetActive(true);
					}
					
					break;
				case 10:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur > 13 && (Buf_Index[index_cur-14] == 0)) {
						mas_fishka_clone[index_cur-14].SetActive(true);
					}
					
					if (index_cur < 182 && (Buf_Index[index_cur+14] == 0)) {
                        mas_fishka_clone[index_cur+14].SetActive(true);
                    }
					
					if (((index_cur % 14) != 13) && (Buf_Index[index_cur+1] == 0)) {
						mas_fishka_clone[index_cur+1].SetActive(true);
					}
					
					break;
				// Shapes 11 and 12 cover two cells: the pointer cell plus the cell to the right
				// (11) or the cell above (12).
				case 11:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if ((index_cur % 14) != 13 && (Buf_Index[index_cur+1] == 0)) {
						mas_fishka_clone[index_cur+1].SetActive(true);
					}
					break;
				case 12: 
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur > 13 && (Buf_Index[index_cur-14] == 0)) {
						mas_fishka_clone[index_cur-14].SetActive(true);
					}
					
					break;
				case 13:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur < 182 && (Buf_Index[index_cur+14] == 0)) {
						mas_fishka_clone[index_cur+14].SetActive(true);
					}
					
					if ((index_cur % 14) != 13 && (Buf_Index[index_cur+1] == 0))  {
						mas_fishka_clone[index_cur+1].SetActive(true);
					}
					
					break; 
				case 14:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur < 182 && (Buf_Index[index_cur+14] == 0)) {
						mas_fishka_clone[index_cur+14].SetActive(true);
					}
					
					if ((index_cur % 14) != 0 && (Buf_Index[index_cur-1] == 0)) {
						mas_fishka_clone[index_cur-1].SetActive(true);
					}
					
					break;
				case 15: 
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur > 13 && (Buf_Index[index_cur-14] == 0)) {
						mas_fishka_clone[index_cur-14].SetActive(true);
					}
					
					if ((index_cur % 14) != 0 && (Buf_Index[index_cur-1] == 0)) {
						mas_fishka_clone[index_cur-1].SetActive(true);
					}
					
					break;
				case 16:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur > 13 && (Buf_Index[index_cur-14] == 0)) {
						mas_fishka_clone[index_cur-14].SetActive(true);
					}
					
					if ((index_cur % 14) != 13 && (Buf_Index[index_cur+1] == 0)) {
						mas_fishka_clone[index_cur+1].SetActive(true);
					}
					
					break;
				case 17:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if ((index_cur % 14) != 0 &&(Buf_Index[index_cur-1] == 0)) {
						mas_fishka_clone[index_cur-1].SetActive(true);
					}
					
					if ((index_cur % 14) != 13) {
						if (Buf_Index[index_cur+1] == 0) {
							mas_fishka_clone[index_cur+1].SetActive(true);
						}
						
						if (index_cur > 13 && (Buf_Index[index_cur-14+1] == 0)) {
							mas_fishka_clone[index_cur-14+1].SetActive(true);
						}
					}
				break;
				case 18:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur > 13 && (Buf_Index[index_cur-14] == 0)) {
						mas_fishka_clone[index_cur-14].SetActive(true);
					}
					
					if (index_cur < 182) {
						if (Buf_Index[index_cur+14] == 0) {
							mas_fishka_clone[index_cur+14].SetActive(true);
						}
						
						if ((index_cur % 14) != 13 && (Buf_Index[index_cur+14+1] == 0)) {
							mas_fishka_clone[index_cur+14+1].SetActive(true);
						}
					}
					break;
				case 19:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if ((index_cur % 14) != 0) {
						if (Buf_Index[index_cur-1] == 0) {
							mas_fishka_clone[index_cur-1].SetActive(true);
						}
						
						if ((index_cur < 182) && (Buf_Index[index_cur+14-1] == 0)) {
							mas_fishka_clone[index_cur+14-1].SetActive(true);
						}
					}
					
					if ((index_cur % 14) != 13 && (Buf_Index[index_cur+1] == 0)) {
						mas_fishka_clone[index_cur+1].SetActive(true);
					}
					
					break;
				case 20:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur > 13) {
						if (Buf_Index[index_cur-14] == 0) {
							mas_fishka_clone[index_cur-14].SetActive(true);
						}
						
						if ((index_cur % 14) != 0 && (Buf_Index[index_cur-14-1] == 0)) {
							mas_fishka_clone[index_cur-14-1].SetActive(true);
						}
					}
					
					if (index_cur < 182 && (Buf_Index[index_cur+14] == 0)) {
						mas_fishka_clone[index_cur+14].SetActive(true);
					}
					
					break;
				case 21:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if ((index_cur % 14) != 0 && (Buf_Index[index_cur-1] == 0)) {
						mas_fishka_clone[index_cur-1].SetActive(true);
					}
					
					if (index_cur > 13) {
						if (Buf_Index[index_cur-14] == 0) {
							mas_fishka_clone[index_cur-14].SetActive(true);
						}
						
						if ((index_cur % 14) != 13 && (Buf_Index[index_cur-14+1] == 0)) {
							mas_fishka_clone[index_cur-14+1].SetActive(true);
						}
					}
					
					break;
				case 22:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur > 13 && (Buf_Index[index_cur-14] == 0)) {
						mas_fishka_clone[index_cur-14].SetActive(true);
					}
					
					if ((index_cur % 14) != 13) {
						if (Buf_Index[index_cur+1] == 0) {
							mas_fishka_clone[index_cur+1].SetActive(true);
						}
						
						if (index_cur < 182 && (Buf_Index[index_cur+14+1] == 0)) {
							mas_fishka_clone[index_cur+14+1].SetActive(true);
						}
					}
					
					break;
				case 23:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if ((index_cur % 14) != 0 && (Buf_Index[index_cur-1] == 0)) {
						mas_fishka_clone[index_cur-1].SetActive(true);
					}
					
					if ((index_cur % 14) != 13) {
						if (Buf_Index[index_cur+1] == 0) {
							mas_fishka_clone[index_cur+1].SetActive(true);
						}
						
						if (index_cur < 182 && (Buf_Index[index_cur+14+1] == 0)) {
							mas_fishka_clone[index_cur+14+1].SetActive(true);
						}
					}
					
					break;
				case 24:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur > 13 && (Buf_Index[index_cur-14] == 0)) {
						mas_fishka_clone[index_cur-14].SetActive(true);
					}
					
					if (index_cur < 182) {
						if (Buf_Index[index_cur+14] == 0) {
							mas_fishka_clone[index_cur+14].SetActive(true);
						}
						
						if ((index_cur % 14) != 0 && (Buf_Index[index_cur+14-1] == 0)) {
							mas_fishka_clone[index_cur+14-1].SetActive(true);
						}
					}
					
					break;
				case 25:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if ((index_cur % 14) != 0) {
						if (Buf_Index[index_cur-1] == 0) {
							mas_fishka_clone[index_cur-1].SetActive(true);
						}
						
						if ((index_cur > 13) && (Buf_Index[index_cur-14-1] == 0)) {
							mas_fishka_clone[index_cur-14-1].SetActive(true);
						}
					}
					
					if ((index_cur % 14) != 13 && (Buf_Index[index_cur+1] == 0)) {
						mas_fishka_clone[index_cur+1].SetActive(true);
					}
					
					break;
				case 26:
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur > 13) {
						if (Buf_Index[index_cur-14] == 0) {
							mas_fishka_clone[index_cur-14].SetActive(true);
						}
						
						if ((index_cur % 14) != 13 && (Buf_Index[index_cur-14+1] == 0)) {
							mas_fishka_clone[index_cur-14+1].SetActive(true);
						}
					}
					
					if (index_cur < 182 && (Buf_Index[index_cur+14] == 0)) {
						mas_fishka_clone[index_cur+14].SetActive(true);
					}
					
					break;
				// Shape 27 is a 2 x 2 block: the pointer cell, the cell to its right, and the two
				// cells above them.
				case 27: 
					if (Buf_Index[index_cur] == 0) {
						mas_fishka_clone[index_cur].SetActive(true);
					}
					
					if (index_cur > 13) {
						if (Buf_Index[index_cur-14] == 0) {
							mas_fishka_clone[index_cur-14].SetActive(true);
						}
						
						if ((index_cur % 14) != 13 && (Buf_Index[index_cur-14+1] == 0)) {
							mas_fishka_clone[index_cur-14+1].SetActive(true);
						}
					}
					
					if ((index_cur % 14) != 13 && (Buf_Index[index_cur+1] == 0)) {
						mas_fishka_clone[index_cur+1].SetActive(true);
					}
					
					break;
				}
			}
			else if (detal_type != 0) {
				sc01_disable_fishki();
			}
		}
	}
	
	/// <summary>
	/// Commits the held piece at the cell under the pointer. The position comes from the field
	/// cur_mouse_pos, which Update refreshes every frame while a piece is held, not from the
	/// mouse_pos argument. The placement is all-or-nothing: each footprint cell must be on the
	/// board and empty. The first failure hides the preview, rotates the piece through
	/// sc01_back_detal and returns before any cell changes.
	/// </summary>
	public void sc01_put_processing(Vector3 mouse_pos) {
		
		sc01_get_index (cur_mouse_pos.x, cur_mouse_pos.y);
		int num;
		int num4 = 0;
		// Each case records the footprint cells in index_detal in a fixed order. num4 becomes 1
		// only when every check of the case has passed.
		switch (detal_type) {
		// Shape 1 checks the left neighbours before the pointer cell, but all four must pass, so
		// the order only decides which entry of index_detal each cell lands in.
		case 1:
			if ((index_cur % 14) > 0 && (Buf_Index [index_cur - 1] == 0)) {
				index_detal [0] = index_cur - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			
			if ((index_cur % 14) > 1 && (Buf_Index [index_cur - 2] == 0)) {
				index_detal [1] = index_cur - 2;
			} else {
				sc01_back_detal ();
				return;
			}
			
			if ((index_cur % 14) < 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [2] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			
			if (Buf_Index [index_cur] == 0) {
				index_detal [3] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 2:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [1] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			
			if (index_cur > 27 && (Buf_Index [index_cur - 28] == 0)) {
				index_detal [2] = index_cur - 28;
			} else {
				sc01_back_detal ();
				return;
			}
			
			if (index_cur < 182 && (Buf_Index [index_cur + 14] == 0)) {
				index_detal [3] = index_cur + 14;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 3:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 0 && (Buf_Index [index_cur - 1] == 0)) {
				index_detal [1] = index_cur - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur < 182) && (Buf_Index [index_cur + 14] == 0)) {
				index_detal [2] = index_cur + 14;
			} else {
				sc01_back_detal ();
				return;
			}
			// The < 182 test is repeated so that index_cur + 15 stays below 196 on the bottom row.
			if ((index_cur < 182) && (index_cur % 14) != 13 && (Buf_Index [index_cur + 14 + 1] == 0)) {
				index_detal [3] = index_cur + 14 + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 4:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [1] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && index_cur > 13 && (Buf_Index [index_cur - 14 + 1] == 0)) {
				index_detal [2] = index_cur - 14 + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur < 182 && (Buf_Index [index_cur + 14] == 0)) {
				index_detal [3] = index_cur + 14;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 5:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 0 && (Buf_Index [index_cur - 1] == 0)) {
				index_detal [1] = index_cur - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [2] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 6:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [1] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur < 182 && (Buf_Index [index_cur + 14] == 0)) {
				index_detal [2] = index_cur + 14;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 7:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 0 && (Buf_Index [index_cur - 1] == 0)) {
				index_detal [1] = index_cur - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [2] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur < 182) && (Buf_Index [index_cur + 14] == 0)) {
				index_detal [3] = index_cur + 14;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 8:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [1] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur < 182 && (Buf_Index [index_cur + 14] == 0)) {
				index_detal [2] = index_cur + 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 0 && (Buf_Index [index_cur - 1] == 0)) {
				index_detal [3] = index_cur - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 9:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 0 && (Buf_Index [index_cur - 1] == 0)) {
				index_detal [1] = index_cur - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [2] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [3] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 10:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [1] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur < 182 && (Buf_Index [index_cur + 14] == 0)) {
				index_detal [2] = index_cur + 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [3] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 11:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [1] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 12:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [1] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 13:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur < 182 && (Buf_Index [index_cur + 14] == 0)) {
				index_detal [1] = index_cur + 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [2] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 14:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur < 182 && (Buf_Index [index_cur + 14] == 0)) {
				index_detal [1] = index_cur + 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 0 && (Buf_Index [index_cur - 1] == 0)) {
				index_detal [2] = index_cur - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 15:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [1] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 0 && (Buf_Index [index_cur - 1] == 0)) {
				index_detal [2] = index_cur - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 16:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [1] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [2] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 17:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 0 && (Buf_Index [index_cur - 1] == 0)) {
				index_detal [1] = index_cur - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [2] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && index_cur > 13 && (Buf_Index [index_cur - 14 + 1] == 0)) {
				index_detal [3] = index_cur - 14 + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 18:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [1] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur < 182 && (Buf_Index [index_cur + 14] == 0)) {
				index_detal [2] = index_cur + 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur < 182) && (index_cur % 14) != 13 && (Buf_Index [index_cur + 14 + 1] == 0)) {
				index_detal [3] = index_cur + 14 + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 19:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 0 && (Buf_Index [index_cur - 1] == 0)) {
				index_detal [1] = index_cur - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 0 && index_cur < 182 && (Buf_Index [index_cur + 14 - 1] == 0)) {
				index_detal [2] = index_cur + 14 - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [3] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 20:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [1] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (index_cur % 14) != 0 && (Buf_Index [index_cur - 14 - 1] == 0)) {
				index_detal [2] = index_cur - 14 - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur < 182 && (Buf_Index [index_cur + 14] == 0)) {
				index_detal [3] = index_cur + 14;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 21:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 0 && (Buf_Index [index_cur - 1] == 0)) {
				index_detal [1] = index_cur - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [2] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (index_cur % 14) != 13 && (Buf_Index [index_cur - 14 + 1] == 0)) {
				index_detal [3] = index_cur - 14 + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 22:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [1] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [2] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && index_cur < 182 && (Buf_Index [index_cur + 14 + 1] == 0)) {
				index_detal [3] = index_cur + 14 + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 23:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 0 && (Buf_Index [index_cur - 1] == 0)) {
				index_detal [1] = index_cur - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [2] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && index_cur < 182 && (Buf_Index [index_cur + 14 + 1] == 0)) {
				index_detal [3] = index_cur + 14 + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 24:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [1] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur < 182 && (Buf_Index [index_cur + 14] == 0)) {
				index_detal [2] = index_cur + 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur < 182 && (index_cur % 14) != 0 && (Buf_Index [index_cur + 14 - 1] == 0)) {
				index_detal [3] = index_cur + 14 - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 25:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 0 && (Buf_Index [index_cur - 1] == 0)) {
				index_detal [1] = index_cur - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 0 && index_cur > 13 && (Buf_Index [index_cur - 14 - 1] == 0)) {
				index_detal [2] = index_cur - 14 - 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [3] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 26:
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [1] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && index_cur > 13 && (Buf_Index [index_cur - 14 + 1] == 0)) {
				index_detal [2] = index_cur - 14 + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur < 182 && (Buf_Index [index_cur + 14] == 0)) {
				index_detal [3] = index_cur + 14;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		case 27: 
			if (Buf_Index [index_cur] == 0) {
				index_detal [0] = index_cur;
			} else {
				sc01_back_detal ();
				return;
			}
			if (index_cur > 13 && (Buf_Index [index_cur - 14] == 0)) {
				index_detal [1] = index_cur - 14;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && index_cur > 13 && (Buf_Index [index_cur - 14 + 1] == 0)) {
				index_detal [2] = index_cur - 14 + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			if ((index_cur % 14) != 13 && (Buf_Index [index_cur + 1] == 0)) {
				index_detal [3] = index_cur + 1;
			} else {
				sc01_back_detal ();
				return;
			}
			num4 = 1;
			break;
		}
		// A detal_type of 0 or outside 1..27 matches no case, so nothing is placed and the piece
		// is not rotated.
		if (num4 != 1) {
			return;
		}
		// The placement is accepted: the hint is removed, the sound plays and the preview is
		// cleared before the cells are filled.
		Psc01_podskazka_class.ubrat_podskazku ();
		ManagerSound.PlaySound ("postavili", 2);
		sc01_disable_fishki ();
		mas_detal [detal_num].SetActive (false);
		// The piece slot returns to its home position captured in Start, and the player no longer
		// holds a piece.
		mas_detal [detal_num].transform.position = detal_init_position [detal_num];
		
		f_attached = 0;
		// The slot gets a new random shape, 1..27, and grows from scale 0.01 back to 1 over 0.2
		// seconds. Its collider is re-enabled so it can be picked again.
		Buf_Index_Place [detal_num] = UnityEngine.Random.Range (1, 28);
		sc01_generate_detal (mas_detal [detal_num], Buf_Index_Place [detal_num]);
		mas_detal [detal_num].SetActive (true);
		mas_detal[detal_num].transform.localScale = new Vector3(0.01f, 0.01f, 1.0f);
		mas_detal [detal_num].GetComponent<BoxCollider2D> ().enabled = true;
		ManagerPackOperation.QueueScaleSprite (mas_detal[detal_num], 1.0f, true, true, 0.2f, false, false);
		
		// The unlock at 0.21 seconds lands just after the 0.2 second scale. The lock below takes
		// effect now, so input stays blocked during the growth.
		Invoke ("unlock", 0.21f);
		
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		
		// This loop must run before detal_type is cleared below, because it reads the cell count
		// and colour for that shape. For example, shape 5 fills three cells with colour code 3,
		// using mas_color[3] and writing 3 into Buf_Index.
		for (num = 0; num < detal_max_kletok [detal_type]; num++) {
			mas_fishka_clone [index_detal [num]].SetActive (true);
			mas_fishka_clone [index_detal [num]].GetComponent<SpriteRenderer> ().sprite = mas_color [detal_color [detal_type]];
			
			Buf_Index [index_detal [num]] = detal_color [detal_type];
			mas_fishka_clone[index_detal[num]].GetComponent<sc01_plitka_rotate_class> ().start_rotate();
		}
		
		detal_type = 0;
		// The points for this placement come from Panaliz, based on the pointer cell. They are
		// added to the level score and shown as a popup at that cell's centre.
		num = Panaliz.sc01_get_odinakovih_ot_mesta (index_cur);
		ochki_level += num;
		digit_ochki_level.GetComponent<TextMesh>().text = ochki_level.ToString();
		Pochki.sc01_form_ochki (num, 1, Xpos_kletka [index_cur], Ypos_kletka [index_cur]);
		
		// Thresholds for the star reward. Below 8 points there is no star. Otherwise roughly every
		// 8 points adds a level, up to star_10 at 78. For example, 50 points calls
		// sc01_set_star_06, because 50 is at least 48 but below 56.
		if (num >= 78) {
			Phero.sc01_set_star_10 ();
		} else if (num >= 70) {
			Phero.sc01_set_star_09 ();
		} else if (num >= 64) {
			Phero.sc01_set_star_08 ();
		} else if (num >= 56) {
			Phero.sc01_set_star_07 ();
		} else if (num >= 48) {
			Phero.sc01_set_star_06 ();
		} else if (num >= 40) {
			Phero.sc01_set_star_05 ();
		} else if (num >= 32) {
			Phero.sc01_set_star_04 ();
		} else if (num >= 24) {
			Phero.sc01_set_star_03 ();
		} else if (num >= 16) {
			Phero.sc01_set_star_02 ();
		} else if (num >= 8) {
			Phero.sc01_set_star_01 ();
		}
		
		// When get_bolshe_odnogo returns false, the final count in Panaliz.sc01_podschet_ochkov
		// runs.
		if (Panaliz.get_bolshe_odnogo () == false) {
			Panaliz.sc01_podschet_ochkov ();
			
		}
	}
	
	/// <summary>
	/// Forwards the hint request to sc01_podskazka_class.
	/// </summary>
	public void get_podskazka() {
		Psc01_podskazka_class.find_podskazka ();
	}
	
	/// <summary>
	/// Discards the held piece. The hint is always removed. When a piece is held, input locks, the
	/// piece is released and placed just in front of the korzina button, and Update starts the
	/// animation that ends in after_korzina_anim.
	/// </summary>
	public void korzina_processing() {
		Psc01_podskazka_class.ubrat_podskazku();
		
		if (f_attached != 0) {
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			f_attached = 0;
			mas_detal [detal_num].transform.position = new Vector3 (button_korzina.transform.position.x, button_korzina.transform.position.y, button_korzina.transform.position.z - 1f);
			f_korzina_anim = 1;
		}
	}
	
	/// <summary>
	/// Runs at the end of the korzina animation. It refills the discarded slot the same way a
	/// placement does: home position, new random shape, grow-in and delayed unlock. Then it applies
	/// the discard score change.
	/// </summary>
	private void after_korzina_anim() {
		
		mas_detal [detal_num].SetActive (false);
		mas_detal [detal_num].transform.position = detal_init_position [detal_num];
		
		Buf_Index_Place [detal_num] = UnityEngine.Random.Range (1, 28);
		sc01_generate_detal (mas_detal [detal_num], Buf_Index_Place [detal_num]);
		mas_detal [detal_num].SetActive (true);
		
		mas_detal [detal_num].transform.localScale = new Vector3(0.01f, 0.01f, 1.0f);
		mas_detal [detal_num].GetComponent<BoxCollider2D> ().enabled = true;
		ManagerPackOperation.QueueScaleSprite (mas_detal[detal_num], 1.0f, true, true, 0.2f, false, false);
		
		Invoke ("unlock", 0.21f);
		
		detal_type = 0;
		
		// With DEF_minus_figura at -2, ochki_level drops by 2. The popup gets the positive value 2
		// with flag 0 at a fixed position near the button.
		int temp = DEF_minus_figura * (-1);
		ochki_level += DEF_minus_figura;
		Pochki.sc01_form_ochki (temp, 0, 2.4f, -2.0f);
		digit_ochki_level.GetComponent<TextMesh>().text = ochki_level.ToString();
		
	}
	
	/// <summary>
	/// Handles a rejected placement. The preview is cleared and the piece turns one rotation step,
	/// so the next click tries the next orientation.
	/// </summary>
	private void sc01_back_detal() {
		sc01_disable_fishki ();
		sc01_rotate_figura();
	}
	
	
	/// <summary>
	/// Converts a world point to a cell index by measuring from the top-left cell edge in whole
	/// cells. For example, with x = -0.5 and y = 1.8: (-0.5 + 0.95) / 0.3 = 1.5 floors to 1, and
	/// (2.25 - 1.8) / 0.3 = 1.5 floors to 1, giving 1 + 1 * 14 = 15. The result is not clamped, so
	/// points off the board give indices outside 0..195 or in a neighbouring row; callers test the
	/// board bounds first.
	/// </summary>
	public void sc01_get_index(float Xpos, float Ypos) {
		var floor1 = Mathf.Floor((Xpos - (Xpos_kletka[0] - Sdvig / 2.0f)) / Sdvig);
		var floor2 = Mathf.Floor(((Ypos_kletka[0] + Sdvig / 2.0f) - Ypos) / Sdvig);
		index_cur = (int)(floor1 + floor2 * 14f);
	}
	
	/// <summary>
	/// Hides only empty cells. Occupied cells stay visible, so this clears the drag preview without
	/// touching placed cells.
	/// </summary>
	public void sc01_disable_fishki() {
		for (int num = 0; num <= 195; num++) {
			if (Buf_Index [num] == 0) {
				mas_fishka_clone [num].SetActive (false);
			}
		}
	}
	
	private void sc12mg2_control_complete() {
	}
	
	public void time_ended() {
	}
	
	/// <summary>
	/// Called only through Invoke by its name, after the reveal and after a piece grows back.
	/// Renaming it breaks those calls without a compile error.
	/// </summary>
	private void unlock() {
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
	}
}
