/*
 * Shows a score change as a row of rising sprites: a plus or minus sign followed by the decimal
 * digits of a non-negative number. Start builds the sprite lookup from the inspector fields.
 * sc01_form_ochki, called from outside, tints the shared digit template and clones it once per
 * glyph. It places the clones left to right from the given point and hands each one to its
 * sc01_move_digit_class to rise and be destroyed. The ochki_* fields only hold the most recent
 * clones; nothing in this class moves or removes them afterwards.
 */
using UnityEngine;



public class sc01_ochki_class : MonoBehaviour
{

	/// <summary>
	/// Sprites assigned in the inspector; Start copies them into mas_sprite so a digit value can
	/// pick its sprite by index.
	/// </summary>
	public Sprite digit_0;
	public Sprite digit_1;
	public Sprite digit_2;
	public Sprite digit_3;
	public Sprite digit_4;
	public Sprite digit_5;
	public Sprite digit_6;
	public Sprite digit_7;
	public Sprite digit_8;
	public Sprite digit_9;
	public Sprite digit_plus;
	public Sprite digit_minus;

	/// <summary>
	/// Template cloned for every glyph. Each clone's SpriteRenderer and sc01_move_digit_class are
	/// fetched and used without a null check, so the template must carry both. Its color is changed
	/// in place on every call.
	/// </summary>
	public GameObject digit;
	/// <summary>
	/// Lookup filled in Start: indexes 0-9 are the digit sprites, 10 the plus sign and 11 the minus
	/// sign. It stays null until Start has run, so sc01_form_ochki needs Start first.
	/// </summary>
	private Sprite[] mas_sprite;
	/// <summary>
	/// Horizontal distance in world units between neighbouring glyphs; the sign sits at offset 0
	/// and the n-th digit at n * step, e.g. the third digit at 0.69.
	/// </summary>
	private float  step = 0.23f;
	/// <summary>
	/// Position counter for the shorter-number branches; it is incremented before each digit, so
	/// the first digit always lands at offset 1 * step.
	/// </summary>
	private int num_sdvig;
	/// <summary>
	/// Scratch value reused for every clone: its start position lifted by one unit on y, which
	/// becomes the clone's pos_end.
	/// </summary>
	private Vector3 die_position;
	/// <summary>
	/// Latest clone for each decimal place; each call overwrites them, and earlier clones keep
	/// moving and destroy themselves on their own.
	/// </summary>
	private GameObject ochki_100000;
	private GameObject ochki_10000;
	private GameObject ochki_1000;
	private GameObject ochki_100;
	private GameObject ochki_10;
	private GameObject ochki_1;
	/// <summary>
	/// Scratch copy of the template color, since SpriteRenderer.color is a struct and must be read,
	/// changed and written back whole.
	/// </summary>
	private Color temp_color;





	/// <summary>
	/// Builds mas_sprite once; the fixed order of assignments is what lets a digit value be used
	/// directly as an array index.
	/// </summary>
	void Start() 
	{
		mas_sprite    = new Sprite[12];
		mas_sprite[0] = digit_0;
		mas_sprite[1] = digit_1;
		mas_sprite[2] = digit_2;
		mas_sprite[3] = digit_3;
		mas_sprite[4] = digit_4;
		mas_sprite[5] = digit_5;
		mas_sprite[6] = digit_6;
		mas_sprite[7] = digit_7;
		mas_sprite[8] = digit_8;
		mas_sprite[9] = digit_9;
		mas_sprite[10] = digit_plus;
		mas_sprite[11] = digit_minus;
	}



	/// <summary>
	/// Splits chislo into six decimal places, tints the template, then spawns the sign glyph and
	/// one clone per significant digit, each starting its rise right away. Expects chislo from 0 to
	/// 999999, since each extracted place value indexes mas_sprite directly and only indexes 0-9
	/// hold digits.
	/// </summary>
	public void sc01_form_ochki (int chislo, int plus_minus, float X_pos, float Y_pos ) { //plus_minus: 0 - minus , 1 - plus

		// Each place is found by subtracting the higher places already found and integer-dividing.
		// For example, 123456 gives 1, then (123456-100000)/10000 = 2, then 3456/1000 = 3, 456/100
		// = 4, 56/10 = 5, and 123456 % 10 = 6. The division is already integer, so Mathf.Floor
		// only converts back through float.
		int temp_100000 = (int)Mathf.Floor(chislo / 100000);                                                       //100000
		int temp_10000  = (int)Mathf.Floor( (chislo-(temp_100000*100000))          /10000  );                      //10000
		int temp_1000   = (int)Mathf.Floor( (chislo-(temp_100000*100000)-(temp_10000*10000))   /1000);             //1000
		int temp_100    = (int)Mathf.Floor( (chislo-(temp_100000*100000)-(temp_10000*10000)-(temp_1000*1000))   /100  );//100
		int temp_10     = (int)Mathf.Floor( (chislo-(temp_100000*100000)-(temp_10000*10000)-(temp_1000*1000)-(temp_100 *100))  /10);//10
		int temp_1      = chislo % 10;//1


		// Reset so the previous call's count does not push this row further right.
		num_sdvig = 0;


		// The template itself is recolored before any clone is made, so every glyph of this call
		// inherits the tint. A value of 0 clears green and blue, leaving red and alpha; any other
		// value sets them to full. Only 0 and 1 give a matching tint and sign, because the sign
		// below checks == 1 while this checks == 0.
		if (plus_minus == 0) {
			temp_color 									= digit.GetComponent<SpriteRenderer> ().color;
			temp_color.g 								= 0f;
			temp_color.b 								= 0f;
			digit.GetComponent<SpriteRenderer> ().color = temp_color;
		}else{
			temp_color 									= digit.GetComponent<SpriteRenderer> ().color;
			temp_color.g 								= 1f;
			temp_color.b								= 1f;
			digit.GetComponent<SpriteRenderer> ().color = temp_color;
		}






		// The sign glyph sits exactly at (X_pos, Y_pos), keeps the template's z and rises one unit
		// to Y_pos + 1.
		GameObject temp_foki_digit = Instantiate (digit);
		if (plus_minus == 1) {
			temp_foki_digit.GetComponent<SpriteRenderer> ().sprite = mas_sprite [10];
		}else{
			temp_foki_digit.GetComponent<SpriteRenderer> ().sprite = mas_sprite [11];
		} 
		temp_foki_digit.transform.position = new Vector3 (X_pos, Y_pos, temp_foki_digit.transform.position.z);
		// pos_begin and pos_end must both be set before start_move, which measures the distance
		// between them to fix the duration; with a rise of one unit each glyph moves for one
		// second.
		temp_foki_digit.GetComponent<sc01_move_digit_class>().pos_begin = temp_foki_digit.transform.position;
		die_position = temp_foki_digit.transform.position;
		die_position.y = die_position.y + 1f;
		temp_foki_digit.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
		temp_foki_digit.GetComponent<sc01_move_digit_class>().start_move ();
		



		// Six-digit numbers use fixed offsets of 1 to 6 times step instead of num_sdvig; the
		// placement matches the counter pattern of the other branches.
		if (chislo > 99999)
		{
			ochki_100000 = Instantiate (digit);
			ochki_100000.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_100000];
			ochki_100000.transform.position = new Vector3 (X_pos + 1f * step, Y_pos, ochki_100000.transform.position.z);
			ochki_100000.GetComponent<sc01_move_digit_class>().pos_begin = ochki_100000.transform.position;
			die_position = ochki_100000.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_100000.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_100000.GetComponent<sc01_move_digit_class>().start_move ();

			ochki_10000 = Instantiate (digit);
			ochki_10000.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_10000];
			ochki_10000.transform.position = new Vector3 (X_pos + 2f * step, Y_pos, ochki_10000.transform.position.z);
			ochki_10000.GetComponent<sc01_move_digit_class>().pos_begin = ochki_10000.transform.position;
			die_position = ochki_10000.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_10000.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_10000.GetComponent<sc01_move_digit_class>().start_move ();

			ochki_1000 = Instantiate (digit);
			ochki_1000.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_1000];
			ochki_1000.transform.position = new Vector3 (X_pos + 3f * step, Y_pos, ochki_1000.transform.position.z);
			ochki_1000.GetComponent<sc01_move_digit_class>().pos_begin = ochki_1000.transform.position;
			die_position = ochki_1000.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_1000.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_1000.GetComponent<sc01_move_digit_class>().start_move ();

			ochki_100 = Instantiate (digit);
			ochki_100.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_100];
			ochki_100.transform.position = new Vector3 (X_pos + 4f * step, Y_pos, ochki_100.transform.position.z);
			ochki_100.GetComponent<sc01_move_digit_class>().pos_begin = ochki_100.transform.position;
			die_position = ochki_100.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_100.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_100.GetComponent<sc01_move_digit_class>().start_move ();

			ochki_10 = Instantiate (digit);
			ochki_10.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_10];
			ochki_10.transform.position = new Vector3 (X_pos + 5f * step, Y_pos, ochki_10.transform.position.z);
			ochki_10.GetComponent<sc01_move_digit_class>().pos_begin = ochki_10.transform.position;
			die_position = ochki_10.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_10.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_10.GetComponent<sc01_move_digit_class>().start_move ();

			ochki_1 = Instantiate (digit);
			ochki_1.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_1];
			ochki_1.transform.position = new Vector3 (X_pos + 6f * step, Y_pos, ochki_1.transform.position.z);
			ochki_1.GetComponent<sc01_move_digit_class>().pos_begin = ochki_1.transform.position;
			die_position = ochki_1.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_1.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_1.GetComponent<sc01_move_digit_class>().start_move ();

		}else if (chislo > 9999)
		{
			// Five digits: the counter steps to 1 before the ten-thousands digit, so it lands
			// where the hundred-thousands digit sits in the branch above, and no leading zero is
			// drawn.
			num_sdvig++;
			ochki_10000 = Instantiate (digit);
			ochki_10000.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_10000];
			ochki_10000.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_10000.transform.position.z);
			ochki_10000.GetComponent<sc01_move_digit_class>().pos_begin = ochki_10000.transform.position;
			die_position = ochki_10000.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_10000.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_10000.GetComponent<sc01_move_digit_class>().start_move ();

			num_sdvig++;
			ochki_1000 = Instantiate (digit);
			ochki_1000.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_1000];
			ochki_1000.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_1000.transform.position.z);
			ochki_1000.GetComponent<sc01_move_digit_class>().pos_begin = ochki_1000.transform.position;
			die_position = ochki_1000.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_1000.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_1000.GetComponent<sc01_move_digit_class>().start_move ();

			num_sdvig++;
			ochki_100 = Instantiate (digit);
			ochki_100.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_100];
			ochki_100.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_100.transform.position.z);
			ochki_100.GetComponent<sc01_move_digit_class>().pos_begin = ochki_100.transform.position;
			die_position = ochki_100.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_100.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_100.GetComponent<sc01_move_digit_class>().start_move ();

			num_sdvig++;
			ochki_10 = Instantiate (digit);
			ochki_10.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_10];
			ochki_10.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_10.transform.position.z);
			ochki_10.GetComponent<sc01_move_digit_class>().pos_begin = ochki_10.transform.position;
			die_position = ochki_10.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_10.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_10.GetComponent<sc01_move_digit_class>().start_move ();

			num_sdvig++;
			ochki_1 = Instantiate (digit);
			ochki_1.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_1];
			ochki_1.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_1.transform.position.z);
			ochki_1.GetComponent<sc01_move_digit_class>().pos_begin = ochki_1.transform.position;
			die_position = ochki_1.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_1.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_1.GetComponent<sc01_move_digit_class>().start_move ();

		}else if (chislo > 999)
		{
			// Four digits, e.g. 4321: 4 at X_pos + 0.23, 3 at + 0.46, 2 at + 0.69, 1 at + 0.92.
			num_sdvig++;
			ochki_1000 = Instantiate (digit);
			ochki_1000.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_1000];
			ochki_1000.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_1000.transform.position.z);
			ochki_1000.GetComponent<sc01_move_digit_class>().pos_begin = ochki_1000.transform.position;
			die_position = ochki_1000.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_1000.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_1000.GetComponent<sc01_move_digit_class>().start_move ();

			num_sdvig++;
			ochki_100 = Instantiate (digit);
			ochki_100.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_100];
			ochki_100.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_100.transform.position.z);
			ochki_100.GetComponent<sc01_move_digit_class>().pos_begin = ochki_100.transform.position;
			die_position = ochki_100.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_100.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_100.GetComponent<sc01_move_digit_class>().start_move ();

			num_sdvig++;
			ochki_10 = Instantiate (digit);
			ochki_10.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_10];
			ochki_10.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_10.transform.position.z);
			ochki_10.GetComponent<sc01_move_digit_class>().pos_begin = ochki_10.transform.position;
			die_position = ochki_10.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_10.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_10.GetComponent<sc01_move_digit_class>().start_move ();

			num_sdvig++;
			ochki_1 = Instantiate (digit);
			ochki_1.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_1];
			ochki_1.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_1.transform.position.z);
			ochki_1.GetComponent<sc01_move_digit_class>().pos_begin = ochki_1.transform.position;
			die_position = ochki_1.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_1.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_1.GetComponent<sc01_move_digit_class>().start_move ();

		}else if (chislo > 99)
		{
			// Three digits: places above hundreds are zero here and are skipped, so the row is the
			// sign plus three glyphs.
			num_sdvig++;
			ochki_100 = Instantiate (digit);
			ochki_100.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_100];
			ochki_100.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_100.transform.position.z);
			ochki_100.GetComponent<sc01_move_digit_class>().pos_begin = ochki_100.transform.position;
			die_position = ochki_100.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_100.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_100.GetComponent<sc01_move_digit_class>().start_move ();

			num_sdvig++;
			ochki_10 = Instantiate (digit);
			ochki_10.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_10];
			ochki_10.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_10.transform.position.z);
			ochki_10.GetComponent<sc01_move_digit_class>().pos_begin = ochki_10.transform.position;
			die_position = ochki_10.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_10.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_10.GetComponent<sc01_move_digit_class>().start_move ();

			num_sdvig++;
			ochki_1 = Instantiate (digit);
			ochki_1.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_1];
			ochki_1.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_1.transform.position.z);
			ochki_1.GetComponent<sc01_move_digit_class>().pos_begin = ochki_1.transform.position;
			die_position = ochki_1.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_1.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_1.GetComponent<sc01_move_digit_class>().start_move ();

		}else if (chislo > 9)
		{
			// Two digits: the tens digit at offset 1, the units digit at offset 2.
			num_sdvig++;
			ochki_10 = Instantiate (digit);
			ochki_10.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_10];
			ochki_10.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_10.transform.position.z);
			ochki_10.GetComponent<sc01_move_digit_class>().pos_begin = ochki_10.transform.position;
			die_position = ochki_10.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_10.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_10.GetComponent<sc01_move_digit_class>().start_move ();

			num_sdvig++;
			ochki_1 = Instantiate (digit);
			ochki_1.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_1];
			ochki_1.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_1.transform.position.z);
			ochki_1.GetComponent<sc01_move_digit_class>().pos_begin = ochki_1.transform.position;
			die_position = ochki_1.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_1.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_1.GetComponent<sc01_move_digit_class>().start_move ();

		}else 
		{
			// Values 0 to 9 end here, so zero still shows a single 0 glyph at offset 1; temp_1 is
			// chislo % 10, which equals chislo in this range.
			num_sdvig++;
			ochki_1 = Instantiate (digit);
			ochki_1.GetComponent<SpriteRenderer> ().sprite = mas_sprite [temp_1];
			ochki_1.transform.position = new Vector3 (X_pos + (num_sdvig * step), Y_pos, ochki_1.transform.position.z);
			ochki_1.GetComponent<sc01_move_digit_class>().pos_begin = ochki_1.transform.position;
			die_position = ochki_1.transform.position;
			die_position.y = die_position.y + 1f;
			ochki_1.GetComponent<sc01_move_digit_class>().pos_end   = die_position;
			ochki_1.GetComponent<sc01_move_digit_class>().start_move ();
		}


	}	






	/// <summary>
	/// Empty per-frame hook; all motion is driven by the spawned clones.
	/// </summary>
	void Update () {
	
	}





}
