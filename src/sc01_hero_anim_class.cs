/*
 * Plays a frame-by-frame sprite animation on this object's SpriteRenderer: an idle loop, ten win
 * sequences, and in and out sequences. Start copies the inspector sprites into 1-based arrays and
 * begins the idle loop. Update then moves forward one frame whenever more than 0.083 s has passed
 * since the last step. Other code asks for a sequence by setting the public f_need_ flags; the
 * sc01_set_star_ methods do this and also show a star and pulse its glow on the sc01_control_class
 * found on ObjCtrlMinigame. A request is taken either on the next step while idle plays (win flags
 * only) or when the current sequence shows its last frame, so pending requests queue and play one
 * after another in a fixed priority order.
 */
using UnityEngine;

/// <summary>
/// Every step fetches a SpriteRenderer from this same GameObject with GetComponent and assigns a
/// sprite to it, so one must be attached. ObjCtrlMinigame must be set in the inspector and must
/// carry sc01_control_class.
/// </summary>
public class sc01_hero_anim_class : MonoBehaviour {
	
	/// <summary>
	/// Resolved in Start from ObjCtrlMinigame. The sc01_set_star_ methods read the star and glow
	/// objects from it, so they depend on Start having run first.
	/// </summary>
	sc01_control_class Pcntr;
	public GameObject ObjCtrlMinigame;
	
	/// <summary>
	/// Time.time of the last animation step. It starts at 0, so the first step comes on the first
	/// frame after 0.083 s of play time. At a steady 30 fps, two frames add up to about 0.067 s and
	/// three to 0.1 s, so a step lands on every third frame.
	/// </summary>
	float TimeToGo;
	/// <summary>
	/// Frame counts per sequence. Each is copied into num_sprite_max when its sequence starts and
	/// must equal the number of sprites Start loads into the matching mas_ array, which is one
	/// element longer because slot 0 is left empty. Raising one of these without enlarging its
	/// array and adding sprites makes Update index past the end of the array.
	/// </summary>
	int lang_idle = 24;
	int lang_in = 6;
	int lang_out = 6;
	int lang_win_01 = 19;
	int lang_win_02 = 24;
	int lang_win_03 = 24;
	int lang_win_04 = 18;
	int lang_win_05 = 30;
	int lang_win_06 = 30;
	int lang_win_07 = 24;
	int lang_win_08 = 36;
	int lang_win_09 = 20;
	int lang_win_10 = 24;
	/// <summary>
	/// Last frame index of the sequence now playing. The end test in Update fires once num_sprite
	/// reaches this value plus one.
	/// </summary>
	int num_sprite_max;
	/// <summary>
	/// Index of the frame to show on the next step, counting from 1. Update reads it, then
	/// increments it.
	/// </summary>
	int num_sprite;
	/// <summary>
	/// Set to 1 in Start and by most sequence starts. Nothing in Update's choice of what to play
	/// depends on it; the choice is made from the other need and playing flags.
	/// </summary>
	public int f_need_idle;
	/// <summary>
	/// Request flags, where 1 means pending. f_need_in and f_need_out are checked only when a
	/// sequence finishes. A request made during idle can therefore wait for the whole 24-frame idle
	/// loop, at least 24 × 0.083 s, about 2 s. Each flag is cleared when its sequence starts, so
	/// setting it twice before then plays the sequence once.
	/// </summary>
	public int f_need_in;
	public int f_need_out;
	public int f_need_win_01;
	public int f_need_win_02;
	public int f_need_win_03;
	public int f_need_win_04;
	public int f_need_win_05;
	public int f_need_win_06;
	public int f_need_win_07;
	public int f_need_win_08;
	public int f_need_win_09;
	public int f_need_win_10;
	/// <summary>
	/// Which sequence is showing. After Start exactly one of these is 1, because every start either
	/// clears the idle flag or first clears all of them.
	/// </summary>
	int f_playing_idle;
	int f_playing_in;
	int f_playing_out;
	int f_playing_win_01;
	int f_playing_win_02;
	int f_playing_win_03;
	int f_playing_win_04;
	int f_playing_win_05;
	int f_playing_win_06;
	int f_playing_win_07;
	int f_playing_win_08;
	int f_playing_win_09;
	int f_playing_win_10;

	/// <summary>
	/// Inspector-assigned frames, copied by Start into the mas_ arrays in numeric order. An
	/// unassigned field leaves a null slot, and a SpriteRenderer given a null sprite draws nothing
	/// for that step.
	/// </summary>
	public Sprite idle_01;
	public Sprite idle_02;
	public Sprite idle_03;
	public Sprite idle_04;
	public Sprite idle_05;
	public Sprite idle_06;
	public Sprite idle_07;
	public Sprite idle_08;
	public Sprite idle_09;
	public Sprite idle_10;
	public Sprite idle_11;
	public Sprite idle_12;
	public Sprite idle_13;
	public Sprite idle_14;
	public Sprite idle_15;
	public Sprite idle_16;
	public Sprite idle_17;
	public Sprite idle_18;
	public Sprite idle_19;
	public Sprite idle_20;
	public Sprite idle_21;
	public Sprite idle_22;
	public Sprite idle_23;
	public Sprite idle_24;
	public Sprite in_01;
	public Sprite in_02;
	public Sprite in_03;
	public Sprite in_04;
	public Sprite in_05;
	public Sprite in_06;
	public Sprite out_01;
	public Sprite out_02;
	public Sprite out_03;
	public Sprite out_04;
	public Sprite out_05;
	public Sprite out_06;
	public Sprite win1_01;
	public Sprite win1_02;
	public Sprite win1_03;
	public Sprite win1_04;
	public Sprite win1_05;
	public Sprite win1_06;
	public Sprite win1_07;
	public Sprite win1_08;
	public Sprite win1_09;
	public Sprite win1_10;
	public Sprite win1_11;
	public Sprite win1_12;
	public Sprite win1_13;
	public Sprite win1_14;
	public Sprite win1_15;
	public Sprite win1_16;
	public Sprite win1_17;
	public Sprite win1_18;
	public Sprite win1_19;
	public Sprite win2_01;
	public Sprite win2_02;
	public Sprite win2_03;
	public Sprite win2_04;
	public Sprite win2_05;
	public Sprite win2_06;
	public Sprite win2_07;
	public Sprite win2_08;
	public Sprite win2_09;
	public Sprite win2_10;
	public Sprite win2_11;
	public Sprite win2_12;
	public Sprite win2_13;
	public Sprite win2_14;
	public Sprite win2_15;
	public Sprite win2_16;
	public Sprite win2_17;
	public Sprite win2_18;
	public Sprite win2_19;
	public Sprite win2_20;
	public Sprite win2_21;
	public Sprite win2_22;
	public Sprite win2_23;
	public Sprite win2_24;
	public Sprite win3_01;
	public Sprite win3_02;
	public Sprite win3_03;
	public Sprite win3_04;
	public Sprite win3_05;
	public Sprite win3_06;
	public Sprite win3_07;
	public Sprite win3_08;
	public Sprite win3_09;
	public Sprite win3_10;
	public Sprite win3_11;
	public Sprite win3_12;
	public Sprite win3_13;
	public Sprite win3_14;
	public Sprite win3_15;
	public Sprite win3_16;
	public Sprite win3_17;
	public Sprite win3_18;
	public Sprite win3_19;
	public Sprite win3_20;
	public Sprite win3_21;
	public Sprite win3_22;
	public Sprite win3_23;
	public Sprite win3_24;
	public Sprite win4_01;
	public Sprite win4_02;
	public Sprite win4_03;
	public Sprite win4_04;
	public Sprite win4_05;
	public Sprite win4_06;
	public Sprite win4_07;
	public Sprite win4_08;
	public Sprite win4_09;
	public Sprite win4_10;
	public Sprite win4_11;
	public Sprite win4_12;
	public Sprite win4_13;
	public Sprite win4_14;
	public Sprite win4_15;
	public Sprite win4_16;
	public Sprite win4_17;
	public Sprite win4_18;
	public Sprite win5_01;
	public Sprite win5_02;
	public Sprite win5_03;
	public Sprite win5_04;
	public Sprite win5_05;
	public Sprite win5_06;
	public Sprite win5_07;
	public Sprite win5_08;
	public Sprite win5_09;
	public Sprite win5_10;
	public Sprite win5_11;
	public Sprite win5_12;
	public Sprite win5_13;
	public Sprite win5_14;
	public Sprite win5_15;
	public Sprite win5_16;
	public Sprite win5_17;
	public Sprite win5_18;
	public Sprite win5_19;
	public Sprite win5_20;
	public Sprite win5_21;
	public Sprite win5_22;
	public Sprite win5_23;
	public Sprite win5_24;
	public Sprite win5_25;
	public Sprite win5_26;
	public Sprite win5_27;
	public Sprite win5_28;
	public Sprite win5_29;
	public Sprite win5_30;
	public Sprite win6_01;
	public Sprite win6_02;
	public Sprite win6_03;
	public Sprite win6_04;
	public Sprite win6_05;
	public Sprite win6_06;
	public Sprite win6_07;
	public Sprite win6_08;
	public Sprite win6_09;
	public Sprite win6_10;
	public Sprite win6_11;
	public Sprite win6_12;
	public Sprite win6_13;
	public Sprite win6_14;
	public Sprite win6_15;
	public Sprite win6_16;
	public Sprite win6_17;
	public Sprite win6_18;
	public Sprite win6_19;
	public Sprite win6_20;
	public Sprite win6_21;
	public Sprite win6_22;
	public Sprite win6_23;
	public Sprite win6_24;
	public Sprite win6_25;
	public Sprite win6_26;
	public Sprite win6_27;
	public Sprite win6_28;
	public Sprite win6_29;
	public Sprite win6_30;
	public Sprite win7_01;
	public Sprite win7_02;
	public Sprite win7_03;
	public Sprite win7_04;
	public Sprite win7_05;
	public Sprite win7_06;
	public Sprite win7_07;
	public Sprite win7_08;
	public Sprite win7_09;
	public Sprite win7_10;
	public Sprite win7_11;
	public Sprite win7_12;
	public Sprite win7_13;
	public Sprite win7_14;
	public Sprite win7_15;
	public Sprite win7_16;
	public Sprite win7_17;
	public Sprite win7_18;
	public Sprite win7_19;
	public Sprite win7_20;
	public Sprite win7_21;
	public Sprite win7_22;
	public Sprite win7_23;
	public Sprite win7_24;
	public Sprite win8_01;
	public Sprite win8_02;
	public Sprite win8_03;
	public Sprite win8_04;
	public Sprite win8_05;
	public Sprite win8_06;
	public Sprite win8_07;
	public Sprite win8_08;
	public Sprite win8_09;
	public Sprite win8_10;
	public Sprite win8_11;
	public Sprite win8_12;
	public Sprite win8_13;
	public Sprite win8_14;
	public Sprite win8_15;
	public Sprite win8_16;
	public Sprite win8_17;
	public Sprite win8_18;
	public Sprite win8_19;
	public Sprite win8_20;
	public Sprite win8_21;
	public Sprite win8_22;
	public Sprite win8_23;
	public Sprite win8_24;
	public Sprite win8_25;
	public Sprite win8_26;
	public Sprite win8_27;
	public Sprite win8_28;
	public Sprite win8_29;
	public Sprite win8_30;
	public Sprite win8_31;
	public Sprite win8_32;
	public Sprite win8_33;
	public Sprite win8_34;
	public Sprite win8_35;
	public Sprite win8_36;
	public Sprite win9_01;
	public Sprite win9_02;
	public Sprite win9_03;
	public Sprite win9_04;
	public Sprite win9_05;
	public Sprite win9_06;
	public Sprite win9_07;
	public Sprite win9_08;
	public Sprite win9_09;
	public Sprite win9_10;
	public Sprite win9_11;
	public Sprite win9_12;
	public Sprite win9_13;
	public Sprite win9_14;
	public Sprite win9_15;
	public Sprite win9_16;
	public Sprite win9_17;
	public Sprite win9_18;
	public Sprite win9_19;
	public Sprite win9_20;
	public Sprite win10_01;
	public Sprite win10_02;
	public Sprite win10_03;
	public Sprite win10_04;
	public Sprite win10_05;
	public Sprite win10_06;
	public Sprite win10_07;
	public Sprite win10_08;
	public Sprite win10_09;
	public Sprite win10_10;
	public Sprite win10_11;
	public Sprite win10_12;
	public Sprite win10_13;
	public Sprite win10_14;
	public Sprite win10_15;
	public Sprite win10_16;
	public Sprite win10_17;
	public Sprite win10_18;
	public Sprite win10_19;
	public Sprite win10_20;
	public Sprite win10_21;
	public Sprite win10_22;
	public Sprite win10_23;
	public Sprite win10_24;

	/// <summary>
	/// Frame tables holding their frames at indices 1 to the sequence length; element 0 is never
	/// filled by Start.
	/// </summary>
	Sprite[] mas_idle;
	Sprite[] mas_in;
	Sprite[] mas_out;
	Sprite[] mas_win1;
	Sprite[] mas_win2;
	Sprite[] mas_win3;
	Sprite[] mas_win4;
	Sprite[] mas_win5;
	Sprite[] mas_win6;
	Sprite[] mas_win7;
	Sprite[] mas_win8;
	Sprite[] mas_win9;
	Sprite[] mas_win10;


	// Use this for initialization
	void Start () {
		// Cached once. If ObjCtrlMinigame lacks sc01_control_class, GetComponent returns null here
		// and every later use of Pcntr throws.
		Pcntr=ObjCtrlMinigame.GetComponent<sc01_control_class>();
		// Clears any request set in the inspector, so no sequence is queued before the idle loop
		// starts.
		f_need_idle=0;
		f_need_in=0;
		f_need_out=0;
		f_need_win_01=0;
		f_need_win_02=0;
		f_need_win_03=0;
		f_need_win_04=0;
		f_need_win_05=0;
		f_need_win_06=0;
		f_need_win_07=0;
		f_need_win_08=0;
		f_need_win_09=0;
		f_need_win_10=0;

		// Length 25 gives indices 0 to 24, so frames sit at 1 to lang_idle. The same
		// length-plus-one rule holds for every array below, e.g. mas_win8 is 37 long for 36
		// frames.
		mas_idle = new Sprite[25];
		mas_idle[1]=idle_01;
		mas_idle[2]=idle_02;
		mas_idle[3]=idle_03;
		mas_idle[4]=idle_04;
		mas_idle[5]=idle_05;
		mas_idle[6]=idle_06;
		mas_idle[7]=idle_07;
		mas_idle[8]=idle_08;
		mas_idle[9]=idle_09;
		mas_idle[10]=idle_10;
		mas_idle[11]=idle_11;
		mas_idle[12]=idle_12;
		mas_idle[13]=idle_13;
		mas_idle[14]=idle_14;
		mas_idle[15]=idle_15;
		mas_idle[16]=idle_16;
		mas_idle[17]=idle_17;
		mas_idle[18]=idle_18;
		mas_idle[19]=idle_19;
		mas_idle[20]=idle_20;
		mas_idle[21]=idle_21;
		mas_idle[22]=idle_22;
		mas_idle[23]=idle_23;
		mas_idle[24]=idle_24;

		mas_in = new Sprite[7];
		mas_in[1]=in_01;
		mas_in[2]=in_02;
		mas_in[3]=in_03;
		mas_in[4]=in_04;
		mas_in[5]=in_05;
		mas_in[6]=in_06;

		mas_out = new Sprite[7];
		mas_out[1]=out_01;
		mas_out[2]=out_02;
		mas_out[3]=out_03;
		mas_out[4]=out_04;
		mas_out[5]=out_05;
		mas_out[6]=out_06;

		mas_win1 = new Sprite[20];
		mas_win1[1]=win1_01;
		mas_win1[2]=win1_02;
		mas_win1[3]=win1_03;
		mas_win1[4]=win1_04;
		mas_win1[5]=win1_05;
		mas_win1[6]=win1_06;
		mas_win1[7]=win1_07;
		mas_win1[8]=win1_08;
		mas_win1[9]=win1_09;
		mas_win1[10]=win1_10;
		mas_win1[11]=win1_11;
		mas_win1[12]=win1_12;
		mas_win1[13]=win1_13;
		mas_win1[14]=win1_14;
		mas_win1[15]=win1_15;
		mas_win1[16]=win1_16;
		mas_win1[17]=win1_17;
		mas_win1[18]=win1_18;
		mas_win1[19]=win1_19;

		mas_win2 = new Sprite[25];
		mas_win2[1]=win2_01;
		mas_win2[2]=win2_02;
		mas_win2[3]=win2_03;
		mas_win2[4]=win2_04;
		mas_win2[5]=win2_05;
		mas_win2[6]=win2_06;
		mas_win2[7]=win2_07;
		mas_win2[8]=win2_08;
		mas_win2[9]=win2_09;
		mas_win2[10]=win2_10;
		mas_win2[11]=win2_11;
		mas_win2[12]=win2_12;
		mas_win2[13]=win2_13;
		mas_win2[14]=win2_14;
		mas_win2[15]=win2_15;
		mas_win2[16]=win2_16;
		mas_win2[17]=win2_17;
		mas_win2[18]=win2_18;
		mas_win2[19]=win2_19;
		mas_win2[20]=win2_20;
		mas_win2[21]=win2_21;
		mas_win2[22]=win2_22;
		mas_win2[23]=win2_23;
		mas_win2[24]=win2_24;

		mas_win3 = new Sprite[25];
		mas_win3[1]=win3_01;
		mas_win3[2]=win3_02;
		mas_win3[3]=win3_03;
		mas_win3[4]=win3_04;
		mas_win3[5]=win3_05;
		mas_win3[6]=win3_06;
		mas_win3[7]=win3_07;
		mas_win3[8]=win3_08;
		mas_win3[9]=win3_09;
		mas_win3[10]=win3_10;
		mas_win3[11]=win3_11;
		mas_win3[12]=win3_12;
		mas_win3[13]=win3_13;
		mas_win3[14]=win3_14;
		mas_win3[15]=win3_15;
		mas_win3[16]=win3_16;
		mas_win3[17]=win3_17;
		mas_win3[18]=win3_18;
		mas_win3[19]=win3_19;
		mas_win3[20]=win3_20;
		mas_win3[21]=win3_21;
		mas_win3[22]=win3_22;
		mas_win3[23]=win3_23;
		mas_win3[24]=win3_24;

		mas_win4 = new Sprite[19];
		mas_win4[1]=win4_01;
		mas_win4[2]=win4_02;
		mas_win4[3]=win4_03;
		mas_win4[4]=win4_04;
		mas_win4[5]=win4_05;
		mas_win4[6]=win4_06;
		mas_win4[7]=win4_07;
		mas_win4[8]=win4_08;
		mas_win4[9]=win4_09;
		mas_win4[10]=win4_10;
		mas_win4[11]=win4_11;
		mas_win4[12]=win4_12;
		mas_win4[13]=win4_13;
		mas_win4[14]=win4_14;
		mas_win4[15]=win4_15;
		mas_win4[16]=win4_16;
		mas_win4[17]=win4_17;
		mas_win4[18]=win4_18;

		mas_win5 = new Sprite[31];
		mas_win5[1]=win5_01;
		mas_win5[2]=win5_02;
		mas_win5[3]=win5_03;
		mas_win5[4]=win5_04;
		mas_win5[5]=win5_05;
		mas_win5[6]=win5_06;
		mas_win5[7]=win5_07;
		mas_win5[8]=win5_08;
		mas_win5[9]=win5_09;
		mas_win5[10]=win5_10;
		mas_win5[11]=win5_11;
		mas_win5[12]=win5_12;
		mas_win5[13]=win5_13;
		mas_win5[14]=win5_14;
		mas_win5[15]=win5_15;
		mas_win5[16]=win5_16;
		mas_win5[17]=win5_17;
		mas_win5[18]=win5_18;
		mas_win5[19]=win5_19;
		mas_win5[20]=win5_20;
		mas_win5[21]=win5_21;
		mas_win5[22]=win5_22;
		mas_win5[23]=win5_23;
		mas_win5[24]=win5_24;
		mas_win5[25]=win5_25;
		mas_win5[26]=win5_26;
		mas_win5[27]=win5_27;
		mas_win5[28]=win5_28;
		mas_win5[29]=win5_29;
		mas_win5[30]=win5_30;

		mas_win6 = new Sprite[31];
		mas_win6[1]=win6_01;
		mas_win6[2]=win6_02;
		mas_win6[3]=win6_03;
		mas_win6[4]=win6_04;
		mas_win6[5]=win6_05;
		mas_win6[6]=win6_06;
		mas_win6[7]=win6_07;
		mas_win6[8]=win6_08;
		mas_win6[9]=win6_09;
		mas_win6[10]=win6_10;
		mas_win6[11]=win6_11;
		mas_win6[12]=win6_12;
		mas_win6[13]=win6_13;
		mas_win6[14]=win6_14;
		mas_win6[15]=win6_15;
		mas_win6[16]=win6_16;
		mas_win6[17]=win6_17;
		mas_win6[18]=win6_18;
		mas_win6[19]=win6_19;
		mas_win6[20]=win6_20;
		mas_win6[21]=win6_21;
		mas_win6[22]=win6_22;
		mas_win6[23]=win6_23;
		mas_win6[24]=win6_24;
		mas_win6[25]=win6_25;
		mas_win6[26]=win6_26;
		mas_win6[27]=win6_27;
		mas_win6[28]=win6_28;
		mas_win6[29]=win6_29;
		mas_win6[30]=win6_30;

		mas_win7 = new Sprite[25];
		mas_win7[1]=win7_01;
		mas_win7[2]=win7_02;
		mas_win7[3]=win7_03;
		mas_win7[4]=win7_04;
		mas_win7[5]=win7_05;
		mas_win7[6]=win7_06;
		mas_win7[7]=win7_07;
		mas_win7[8]=win7_08;
		mas_win7[9]=win7_09;
		mas_win7[10]=win7_10;
		mas_win7[11]=win7_11;
		mas_win7[12]=win7_12;
		mas_win7[13]=win7_13;
		mas_win7[14]=win7_14;
		mas_win7[15]=win7_15;
		mas_win7[16]=win7_16;
		mas_win7[17]=win7_17;
		mas_win7[18]=win7_18;
		mas_win7[19]=win7_19;
		mas_win7[20]=win7_20;
		mas_win7[21]=win7_21;
		mas_win7[22]=win7_22;
		mas_win7[23]=win7_23;
		mas_win7[24]=win7_24;

		mas_win8 = new Sprite[37];
		mas_win8[1]=win8_01;
		mas_win8[2]=win8_02;
		mas_win8[3]=win8_03;
		mas_win8[4]=win8_04;
		mas_win8[5]=win8_05;
		mas_win8[6]=win8_06;
		mas_win8[7]=win8_07;
		mas_win8[8]=win8_08;
		mas_win8[9]=win8_09;
		mas_win8[10]=win8_10;
		mas_win8[11]=win8_11;
		mas_win8[12]=win8_12;
		mas_win8[13]=win8_13;
		mas_win8[14]=win8_14;
		mas_win8[15]=win8_15;
		mas_win8[16]=win8_16;
		mas_win8[17]=win8_17;
		mas_win8[18]=win8_18;
		mas_win8[19]=win8_19;
		mas_win8[20]=win8_20;
		mas_win8[21]=win8_21;
		mas_win8[22]=win8_22;
		mas_win8[23]=win8_23;
		mas_win8[24]=win8_24;
		mas_win8[25]=win8_25;
		mas_win8[26]=win8_26;
		mas_win8[27]=win8_27;
		mas_win8[28]=win8_28;
		mas_win8[29]=win8_29;
		mas_win8[30]=win8_30;
		mas_win8[31]=win8_31;
		mas_win8[32]=win8_32;
		mas_win8[33]=win8_33;
		mas_win8[34]=win8_34;
		mas_win8[35]=win8_35;
		mas_win8[36]=win8_36;

		mas_win9 = new Sprite[21];
		mas_win9[1]=win9_01;
		mas_win9[2]=win9_02;
		mas_win9[3]=win9_03;
		mas_win9[4]=win9_04;
		mas_win9[5]=win9_05;
		mas_win9[6]=win9_06;
		mas_win9[7]=win9_07;
		mas_win9[8]=win9_08;
		mas_win9[9]=win9_09;
		mas_win9[10]=win9_10;
		mas_win9[11]=win9_11;
		mas_win9[12]=win9_12;
		mas_win9[13]=win9_13;
		mas_win9[14]=win9_14;
		mas_win9[15]=win9_15;
		mas_win9[16]=win9_16;
		mas_win9[17]=win9_17;
		mas_win9[18]=win9_18;
		mas_win9[19]=win9_19;
		mas_win9[20]=win9_20;

		mas_win10 = new Sprite[25];
		mas_win10[1]=win10_01;
		mas_win10[2]=win10_02;
		mas_win10[3]=win10_03;
		mas_win10[4]=win10_04;
		mas_win10[5]=win10_05;
		mas_win10[6]=win10_06;
		mas_win10[7]=win10_07;
		mas_win10[8]=win10_08;
		mas_win10[9]=win10_09;
		mas_win10[10]=win10_10;
		mas_win10[11]=win10_11;
		mas_win10[12]=win10_12;
		mas_win10[13]=win10_13;
		mas_win10[14]=win10_14;
		mas_win10[15]=win10_15;
		mas_win10[16]=win10_16;
		mas_win10[17]=win10_17;
		mas_win10[18]=win10_18;
		mas_win10[19]=win10_19;
		mas_win10[20]=win10_20;
		mas_win10[21]=win10_21;
		mas_win10[22]=win10_22;
		mas_win10[23]=win10_23;
		mas_win10[24]=win10_24;

		// Idle is the first sequence to play, with 24 as its last frame. Win requests can then
		// interrupt it on any step.
		f_playing_idle=1;
		f_need_idle=1;
		num_sprite_max=lang_idle;
		}

	/// <summary>
	/// Queues win sequence 10, shows its star at once and starts its glow pulse. Update picks up
	/// the flag on a later step. Calling this again before then adds nothing; calling it after the
	/// sequence has started queues one more play.
	/// </summary>
	public void sc01_set_star_10 (){
		f_need_win_10=1;
		// The star is only switched on; no method in this class switches it off.
		Pcntr.star_10.SetActive(true);
		// Paired with ubrat_glow_10, which Invoke runs after the same 0.3 s. That method repeats
		// this call with 0f and false in place of 1f and true.
		ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_10,0.3f,1f,true,false,false,false);
		// Invoke looks up the method by its string name. If ubrat_glow_10 is renamed without
		// changing this string, Unity logs an error and the second glow call never happens.
		Invoke("ubrat_glow_10",0.3f);
		}
	/// <summary>
	/// Same three steps as sc01_set_star_10, applied to star, glow and win sequence 09. The ten
	/// setters differ only in this index.
	/// </summary>
	public void sc01_set_star_09 (){
		f_need_win_09=1;
		Pcntr.star_09.SetActive(true);
		ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_09,0.3f,1f,true,false,false,false);
		Invoke("ubrat_glow_09",0.3f);
		}
	public void sc01_set_star_08 (){
		f_need_win_08=1;
		Pcntr.star_08.SetActive(true);
		ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_08,0.3f,1f,true,false,false,false);
		Invoke("ubrat_glow_08",0.3f);
		}
	public void sc01_set_star_07 (){
		f_need_win_07=1;
		Pcntr.star_07.SetActive(true);
		ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_07,0.3f,1f,true,false,false,false);
		Invoke("ubrat_glow_07",0.3f);
		}
	public void sc01_set_star_06 (){
		f_need_win_06=1;
		Pcntr.star_06.SetActive(true);
		ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_06,0.3f,1f,true,false,false,false);
		Invoke("ubrat_glow_06",0.3f);
		}
	public void sc01_set_star_05 (){
		f_need_win_05=1;
		Pcntr.star_05.SetActive(true);
		ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_05,0.3f,1f,true,false,false,false);
		Invoke("ubrat_glow_05",0.3f);
		}
	public void sc01_set_star_04 (){
		f_need_win_04=1;
		Pcntr.star_04.SetActive(true);
		ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_04,0.3f,1f,true,false,false,false);
		Invoke("ubrat_glow_04",0.3f);
		}
	public void sc01_set_star_03 (){
		f_need_win_03=1;
		Pcntr.star_03.SetActive(true);
		ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_03,0.3f,1f,true,false,false,false);
		Invoke("ubrat_glow_03",0.3f);
		}
	public void sc01_set_star_02 (){
		f_need_win_02=1;
		Pcntr.star_02.SetActive(true);
		ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_02,0.3f,1f,true,false,false,false);
		Invoke("ubrat_glow_02",0.3f);
		}
	/// <summary>
	/// Win 01 is first in both priority chains in Update, so if several stars are set in the same
	/// frame, its sequence plays before the others.
	/// </summary>
	public void sc01_set_star_01 (){
		f_need_win_01=1;
		Pcntr.star_01.SetActive(true);
		ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_01,0.3f,1f,true,false,false,false);
		Invoke("ubrat_glow_01",0.3f);
		}

	/// <summary>
	/// Second half of each glow pulse, run by Invoke 0.3 s after the matching sc01_set_star_
	/// method. Each reads its glow object from Pcntr again at the moment it runs.
	/// </summary>
	void ubrat_glow_10(){ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_10,0.3f,0f,false,false,false,false);}
	void ubrat_glow_09(){ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_09,0.3f,0f,false,false,false,false);}
	void ubrat_glow_08(){ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_08,0.3f,0f,false,false,false,false);}
	void ubrat_glow_07(){ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_07,0.3f,0f,false,false,false,false);}
	void ubrat_glow_06(){ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_06,0.3f,0f,false,false,false,false);}
	void ubrat_glow_05(){ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_05,0.3f,0f,false,false,false,false);}
	void ubrat_glow_04(){ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_04,0.3f,0f,false,false,false,false);}
	void ubrat_glow_03(){ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_03,0.3f,0f,false,false,false,false);}
	void ubrat_glow_02(){ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_02,0.3f,0f,false,false,false,false);}
	void ubrat_glow_01(){ManagerPackOperation.QueueAppearDisappearSprite(Pcntr.glow_01,0.3f,0f,false,false,false,false);}


	// Update is called once per frame
	void Update () {
		// Moves the animation by at most one frame per Update call; calls that come less than
		// 0.083 s after the last step change nothing.
		if (Time.time-TimeToGo>0.083f) //старт в конце предыдущей
			{
				// While idle plays, win requests are checked on every step, so a win cuts into
				// idle right away, mid-loop. In and out requests are not looked at here.
				if (f_playing_idle==1) { //все что нужно запускает только один раз
						// Only the first pending win in the order 01 to 10 starts here. The rest
						// stay set and are taken later by the end-of-sequence chain.
						if (f_need_win_01==1) {
							f_playing_idle=0;
							f_need_win_01=0;
							f_playing_win_01=1;
							num_sprite_max=lang_win_01;
							f_need_idle=1;
							num_sprite=1;
							// Frame 1 is drawn on this same step, and the increment below moves
							// num_sprite to 2. For example, idle at frame 10 with win 04 requested
							// shows win4_01 now, win4_02 on the next step, and reaches the end
							// test after win4_18.
							gameObject.GetComponent<SpriteRenderer>().sprite=mas_win1[num_sprite];	
							} else
							if (f_need_win_02==1) {
								f_playing_idle=0;
								f_need_win_02=0;
								f_playing_win_02=1;
								num_sprite_max=lang_win_02;
								f_need_idle=1;
								num_sprite=1;
								gameObject.GetComponent<SpriteRenderer>().sprite=mas_win2[num_sprite];	
								} else
								if (f_need_win_03==1) {
									f_playing_idle=0;
									f_need_win_03=0;
									f_playing_win_03=1;
									num_sprite_max=lang_win_03;
									f_need_idle=1;
									num_sprite=1;
									gameObject.GetComponent<SpriteRenderer>().sprite=mas_win3[num_sprite];	
									} else
									if (f_need_win_04==1) {
										f_playing_idle=0;
										f_need_win_04=0;
										f_playing_win_04=1;
										num_sprite_max=lang_win_04;
										f_need_idle=1;
										num_sprite=1;
										gameObject.GetComponent<SpriteRenderer>().sprite=mas_win4[num_sprite];	
										} else
										if (f_need_win_05==1) {
											f_playing_idle=0;
											f_need_win_05=0;
											f_playing_win_05=1;
											num_sprite_max=lang_win_05;
											f_need_idle=1;
											num_sprite=1;
											gameObject.GetComponent<SpriteRenderer>().sprite=mas_win5[num_sprite];	
											} else
											if (f_need_win_06==1) {
												f_playing_idle=0;
												f_need_win_06=0;
												f_playing_win_06=1;
												num_sprite_max=lang_win_06;
												f_need_idle=1;
												num_sprite=1;
												gameObject.GetComponent<SpriteRenderer>().sprite=mas_win6[num_sprite];	
												} else
												if (f_need_win_07==1) {
													f_playing_idle=0;
													f_need_win_07=0;
													f_playing_win_07=1;
													num_sprite_max=lang_win_07;
													f_need_idle=1;
													num_sprite=1;
													gameObject.GetComponent<SpriteRenderer>().sprite=mas_win7[num_sprite];	
													} else
													if (f_need_win_08==1) {
														f_playing_idle=0;
														f_need_win_08=0;
														f_playing_win_08=1;
														num_sprite_max=lang_win_08;
														f_need_idle=1;
														num_sprite=1;
														gameObject.GetComponent<SpriteRenderer>().sprite=mas_win8[num_sprite];	
														} else
														if (f_need_win_09==1) {
															f_playing_idle=0;
															f_need_win_09=0;
															f_playing_win_09=1;
															num_sprite_max=lang_win_09;
															f_need_idle=1;
															num_sprite=1;
															gameObject.GetComponent<SpriteRenderer>().sprite=mas_win9[num_sprite];	
															} else
															if (f_need_win_10==1) {
																f_playing_idle=0;
																f_need_win_10=0;
																f_playing_win_10=1;
																num_sprite_max=lang_win_10;
																f_need_idle=1;
																num_sprite=1;
																gameObject.GetComponent<SpriteRenderer>().sprite=mas_win10[num_sprite];	
																} else { // по умолчанию просто идет белка
																	// With no win pending, idle continues from
																	// num_sprite and wraps through the end test below.
																	gameObject.GetComponent<SpriteRenderer>().sprite=mas_idle[num_sprite];
																}
							} else if (f_playing_in==1) {
								// Outside idle, no request is examined here; the playing sequence
								// runs frame by frame until it ends.
								gameObject.GetComponent<SpriteRenderer>().sprite=mas_in[num_sprite];
								} else if (f_playing_out==1) {
									gameObject.GetComponent<SpriteRenderer>().sprite=mas_out[num_sprite];
									} else if (f_playing_win_01==1) {
										gameObject.GetComponent<SpriteRenderer>().sprite=mas_win1[num_sprite];
										} else if (f_playing_win_02==1) {
											gameObject.GetComponent<SpriteRenderer>().sprite=mas_win2[num_sprite];
											} else if (f_playing_win_03==1) {
												gameObject.GetComponent<SpriteRenderer>().sprite=mas_win3[num_sprite];
												} else if (f_playing_win_04==1) {
													gameObject.GetComponent<SpriteRenderer>().sprite=mas_win4[num_sprite];
													} else if (f_playing_win_05==1) {
														gameObject.GetComponent<SpriteRenderer>().sprite=mas_win5[num_sprite];
														} else if (f_playing_win_06==1) {
															gameObject.GetComponent<SpriteRenderer>().sprite=mas_win6[num_sprite];
															} else if (f_playing_win_07==1) {
																gameObject.GetComponent<SpriteRenderer>().sprite=mas_win7[num_sprite];
																} else if (f_playing_win_08==1) {
																	gameObject.GetComponent<SpriteRenderer>().sprite=mas_win8[num_sprite];
																	} else if (f_playing_win_09==1) {
																		gameObject.GetComponent<SpriteRenderer>().sprite=mas_win9[num_sprite];
																		} else if (f_playing_win_10==1) {
																			gameObject.GetComponent<SpriteRenderer>().sprite=mas_win10[num_sprite];
																			}
				// Advanced after drawing, so the next step shows the following frame.
				num_sprite++;
				
				// True right after the last frame has been drawn. For example, idle with
				// num_sprite_max 24 draws idle_24, num_sprite becomes 25, and the chain below
				// picks what plays next.
				if (num_sprite==(num_sprite_max+1)) { // проиграл вссе спрайты
					// All playing flags are cleared before choosing, so the chain below leaves
					// exactly one of them set.
					f_playing_idle=0; //пока выключим. потом проверим нет ли что включить
					f_playing_in=0;
					f_playing_out=0;
					f_playing_win_01=0;
					f_playing_win_02=0;
					f_playing_win_03=0;
					f_playing_win_04=0;
					f_playing_win_05=0;
					f_playing_win_06=0;
					f_playing_win_07=0;
					f_playing_win_08=0;
					f_playing_win_09=0;
					f_playing_win_10=0;
					// Whatever plays next starts at frame 1 on the following step. This differs
					// from the idle interrupt path, which draws frame 1 immediately.
					num_sprite=1;
					// Pending requests are taken in the order in, out, then win 01 to 10, one per
					// finished sequence. For example, if win 03 and win 07 are both pending when a
					// win 01 ends, win 03 plays next and win 07 after it.
					if (f_need_in==1) {
							f_need_in=0;
							f_playing_in=1;
							num_sprite_max=lang_in;
							f_need_idle=1;
							} else
							if (f_need_out==1) {
								// Unlike the other starts, out leaves f_need_idle as it was. After
								// its 6 frames the chain still falls back to idle when nothing
								// else is pending.
								f_need_out=0;
								f_playing_out=1;
								num_sprite_max=lang_out;
								} else
								if (f_need_win_01==1) {
									f_need_win_01=0;
									f_playing_win_01=1;
									num_sprite_max=lang_win_01;
									f_need_idle=1;
									} else
									if (f_need_win_02==1) {
										f_need_win_02=0;
										f_playing_win_02=1;
										num_sprite_max=lang_win_02;
										f_need_idle=1;
										} else
										if (f_need_win_03==1) {
											f_need_win_03=0;
											f_playing_win_03=1;
											num_sprite_max=lang_win_03;
											f_need_idle=1;
											} else
											if (f_need_win_04==1) {
												f_need_win_04=0;
												f_playing_win_04=1;
												num_sprite_max=lang_win_04;
												f_need_idle=1;
												} else
												if (f_need_win_05==1) {
													f_need_win_05=0;
													f_playing_win_05=1;
													num_sprite_max=lang_win_05;
													f_need_idle=1;
													} else
													if (f_need_win_06==1) {
														f_need_win_06=0;
														f_playing_win_06=1;
														num_sprite_max=lang_win_06;
														f_need_idle=1;
														} else
														if (f_need_win_07==1) {
															f_need_win_07=0;
															f_playing_win_07=1;
															num_sprite_max=lang_win_07;
															f_need_idle=1;
															} else
															if (f_need_win_08==1) {
																f_need_win_08=0;
																f_playing_win_08=1;
																num_sprite_max=lang_win_08;
																f_need_idle=1;
																} else
																if (f_need_win_09==1) {
																	f_need_win_09=0;
																	f_playing_win_09=1;
																	num_sprite_max=lang_win_09;
																	f_need_idle=1;
																	} else
																	if (f_need_win_10==1) {
																		f_need_win_10=0;
																		f_playing_win_10=1;
																		num_sprite_max=lang_win_10;
																		f_need_idle=1;
																		} else {
																			// Nothing is pending, so the idle loop resumes from
																			// frame 1 with its 24-frame length.
																			f_need_idle=1;
																			f_playing_idle=1;
																			num_sprite_max=lang_idle;
																			}
					} //проиграл вссе спрайты

				// Measured from now rather than added to the old TimeToGo, so any time past 0.083
				// s is dropped on each step. The animation therefore steps slower than once per
				// 0.083 s, e.g. every 0.1 s at 30 fps.
				TimeToGo=Time.time;//измерить время перейти в конец
				}
		}
}
