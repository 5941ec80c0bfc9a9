/*
 * Loads three fixed tables of 100 integers each into arrays owned by a sc01_control_class
 * component: sc01_mas_goal, sc01_mas_min and sc01_mas_sec. Awake resolves that component from the
 * GameObject in ObjCtrlMinigame and caches it in Pcntr. init_game then writes indices 1 through
 * 100 of each array, so the three tables line up by index. init_game must run after Awake, because
 * Pcntr is unset until then. Each array must already exist with at least 101 elements, or the
 * first write past its end throws IndexOutOfRangeException.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour 
{
	/// <summary>
	/// Cached reference to the control component that init_game writes into. It is set once in
	/// Awake and never reassigned, so every write in init_game goes through the same instance.
	/// </summary>
	sc01_control_class Pcntr;

	/// <summary>
	/// Must be assigned in the Inspector to an object that carries sc01_control_class. If it is
	/// not, Awake's GetComponent call either fails on the unassigned field or yields no component,
	/// and init_game then fails on its first write through Pcntr.
	/// </summary>
	public GameObject ObjCtrlMinigame;

	float TimeMDownFireOnce;

	Vector3 cur_mouse_pos;

	// Use this for initialization
	void Awake () 
	{
		// The lookup runs in Awake rather than Start. For objects active at scene load, every
		// Awake runs before any Start, so another script may call init_game from its own Start and
		// still find Pcntr set.
		Pcntr = ObjCtrlMinigame.GetComponent<sc01_control_class>();
	}
	
	void Start () 
	{
	}

	/// <summary>
	/// Writes literal values only: it reads nothing and computes nothing. Calling it again rewrites
	/// the same numbers, so repeated calls are harmless. It never writes index 0 of any of the
	/// three arrays, so whatever value the array holds there is left as it was.
	/// </summary>
	public void init_game()
	{
		// Goal table. Values range from 2500 at indices 1 and 2 up to 10000 at index 100, but they
		// do not rise with the index. For example, index 13 is 7000 while index 20 drops back to
		// 4500. Code that reads these values cannot assume a higher index means a larger number.
		Pcntr.sc01_mas_goal[1] = 2500 ;
		Pcntr.sc01_mas_goal[2] = 2500 ;
		Pcntr.sc01_mas_goal[3] = 3100 ;
		Pcntr.sc01_mas_goal[4] = 3200 ;
		Pcntr.sc01_mas_goal[5] = 3300 ;
		Pcntr.sc01_mas_goal[6] = 5400 ;
		Pcntr.sc01_mas_goal[7] = 5000 ;
		Pcntr.sc01_mas_goal[8] = 5500 ;
		Pcntr.sc01_mas_goal[9] = 4500 ;
		Pcntr.sc01_mas_goal[10] = 4200 ;
		Pcntr.sc01_mas_goal[11] = 5000 ;
		Pcntr.sc01_mas_goal[12] = 5000 ;
		Pcntr.sc01_mas_goal[13] = 7000 ;
		Pcntr.sc01_mas_goal[14] = 6000 ;
		Pcntr.sc01_mas_goal[15] = 6500 ;
		Pcntr.sc01_mas_goal[16] = 5600 ;
		Pcntr.sc01_mas_goal[17] = 6000 ;
		Pcntr.sc01_mas_goal[18] = 5500 ;
		Pcntr.sc01_mas_goal[19] = 6000 ;
		Pcntr.sc01_mas_goal[20] = 4500 ;
		Pcntr.sc01_mas_goal[21] = 6000 ;
		Pcntr.sc01_mas_goal[22] = 6800 ;
		Pcntr.sc01_mas_goal[23] = 6300 ;
		Pcntr.sc01_mas_goal[24] = 5000 ;
		Pcntr.sc01_mas_goal[25] = 4300 ;
		Pcntr.sc01_mas_goal[26] = 3300 ;
		Pcntr.sc01_mas_goal[27] = 4600 ;
		Pcntr.sc01_mas_goal[28] = 4400 ;
		Pcntr.sc01_mas_goal[29] = 6300 ;
		Pcntr.sc01_mas_goal[30] = 4500 ;
		Pcntr.sc01_mas_goal[31] = 5700 ;
		Pcntr.sc01_mas_goal[32] = 6500 ;
		Pcntr.sc01_mas_goal[33] = 6600 ;
		Pcntr.sc01_mas_goal[34] = 7000 ;
		Pcntr.sc01_mas_goal[35] = 7400 ;
		Pcntr.sc01_mas_goal[36] = 6400 ;
		Pcntr.sc01_mas_goal[37] = 5400 ;
		Pcntr.sc01_mas_goal[38] = 7500 ;
		Pcntr.sc01_mas_goal[39] = 6700 ;
		Pcntr.sc01_mas_goal[40] = 3700 ;
		Pcntr.sc01_mas_goal[41] = 5000 ;
		Pcntr.sc01_mas_goal[42] = 6000 ;
		Pcntr.sc01_mas_goal[43] = 5500 ;
		Pcntr.sc01_mas_goal[44] = 3500 ;
		Pcntr.sc01_mas_goal[45] = 4500 ;
		Pcntr.sc01_mas_goal[46] = 6500 ;
		Pcntr.sc01_mas_goal[47] = 7200 ;
		Pcntr.sc01_mas_goal[48] = 7350 ;
		Pcntr.sc01_mas_goal[49] = 5900 ;
		Pcntr.sc01_mas_goal[50] = 5000 ;
		Pcntr.sc01_mas_goal[51] = 5900 ;
		Pcntr.sc01_mas_goal[52] = 6000 ;
		Pcntr.sc01_mas_goal[53] = 7300 ;
		Pcntr.sc01_mas_goal[54] = 7000 ;
		Pcntr.sc01_mas_goal[55] = 7800 ;
		Pcntr.sc01_mas_goal[56] = 5600 ;
		Pcntr.sc01_mas_goal[57] = 5500 ;
		Pcntr.sc01_mas_goal[58] = 5200 ;
		Pcntr.sc01_mas_goal[59] = 6200 ;
		Pcntr.sc01_mas_goal[60] = 3800 ;
		Pcntr.sc01_mas_goal[61] = 4500 ;
		Pcntr.sc01_mas_goal[62] = 6900 ;
		Pcntr.sc01_mas_goal[63] = 7200 ;
		Pcntr.sc01_mas_goal[64] = 7300 ;
		Pcntr.sc01_mas_goal[65] = 7800 ;
		Pcntr.sc01_mas_goal[66] = 7700 ;
		Pcntr.sc01_mas_goal[67] = 5900 ;
		// Index 93 holds 9100, the second largest value in the goal table. It is the only value
		// here above 7800 apart from index 100.
		Pcntr.sc01_mas_goal[68] = 6800 ;
		Pcntr.sc01_mas_goal[69] = 4000 ;
		Pcntr.sc01_mas_goal[70] = 5000 ;
		Pcntr.sc01_mas_goal[71] = 6300 ;
		Pcntr.sc01_mas_goal[72] = 5800 ;
		Pcntr.sc01_mas_goal[73] = 4200 ;
		Pcntr.sc01_mas_goal[74] = 4700 ;
		Pcntr.sc01_mas_goal[75] = 6200 ;
		Pcntr.sc01_mas_goal[76] = 5200 ;
		Pcntr.sc01_mas_goal[77] = 6400 ;
		Pcntr.sc01_mas_goal[78] = 5900 ;
		Pcntr.sc01_mas_goal[79] = 6500 ;
		Pcntr.sc01_mas_goal[80] = 5700 ;
		Pcntr.sc01_mas_goal[81] = 5800 ;
		Pcntr.sc01_mas_goal[82] = 3300 ;
		Pcntr.sc01_mas_goal[83] = 7700 ;
		Pcntr.sc01_mas_goal[84] = 5900 ;
		Pcntr.sc01_mas_goal[85] = 5500 ;
		Pcntr.sc01_mas_goal[86] = 6200 ;
		Pcntr.sc01_mas_goal[87] = 2700 ;
		Pcntr.sc01_mas_goal[88] = 4700 ;
		Pcntr.sc01_mas_goal[89] = 7100 ;
		Pcntr.sc01_mas_goal[90] = 6400 ;
		Pcntr.sc01_mas_goal[91] = 6400 ;
		Pcntr.sc01_mas_goal[92] = 7100 ;
		Pcntr.sc01_mas_goal[93] = 9100 ;
		Pcntr.sc01_mas_goal[94] = 5900 ;
		Pcntr.sc01_mas_goal[95] = 3900 ;
		Pcntr.sc01_mas_goal[96] = 2900 ;
		Pcntr.sc01_mas_goal[97] = 6700 ;
		Pcntr.sc01_mas_goal[98] = 5700 ;
		Pcntr.sc01_mas_goal[99] = 7200 ;
		// Index 100 is the last goal entry written and the largest value, 10000. Nothing above
		// index 100 is written in any of the three tables.
		Pcntr.sc01_mas_goal[100] = 10000 ;

		// Table of sc01_mas_min values, paired with the goal table by index. Entries are 1, 2, 3
		// or 4. The value 1 appears only at indices 2, 3 and 4, and the value 4 only at index 96.
		// Most entries are 3.
		Pcntr.sc01_mas_min[1] = 2 ;
		Pcntr.sc01_mas_min[2] = 1 ;
		Pcntr.sc01_mas_min[3] = 1 ;
		Pcntr.sc01_mas_min[4] = 1 ;
		Pcntr.sc01_mas_min[5] = 2 ;
		Pcntr.sc01_mas_min[6] = 3 ;
		Pcntr.sc01_mas_min[7] = 3 ;
		Pcntr.sc01_mas_min[8] = 3 ;
		Pcntr.sc01_mas_min[9] = 2 ;
		Pcntr.sc01_mas_min[10] = 2 ;
		Pcntr.sc01_mas_min[11] = 2 ;
		Pcntr.sc01_mas_min[12] = 2 ;
		Pcntr.sc01_mas_min[13] = 3 ;
		Pcntr.sc01_mas_min[14] = 3 ;
		Pcntr.sc01_mas_min[15] = 3 ;
		Pcntr.sc01_mas_min[16] = 3 ;
		Pcntr.sc01_mas_min[17] = 3 ;
		Pcntr.sc01_mas_min[18] = 3 ;
		Pcntr.sc01_mas_min[19] = 3 ;
		Pcntr.sc01_mas_min[20] = 3 ;
		Pcntr.sc01_mas_min[21] = 3 ;
		Pcntr.sc01_mas_min[22] = 3 ;
		Pcntr.sc01_mas_min[23] = 3 ;
		Pcntr.sc01_mas_min[24] = 3 ;
		Pcntr.sc01_mas_min[25] = 3 ;
		Pcntr.sc01_mas_min[26] = 3 ;
		Pcntr.sc01_mas_min[27] = 2 ;
		Pcntr.sc01_mas_min[28] = 2 ;
		Pcntr.sc01_mas_min[29] = 3 ;
		Pcntr.sc01_mas_min[30] = 3 ;
		Pcntr.sc01_mas_min[31] = 3 ;
		Pcntr.sc01_mas_min[32] = 3 ;
		Pcntr.sc01_mas_min[33] = 3 ;
		Pcntr.sc01_mas_min[34] = 3 ;
		Pcntr.sc01_mas_min[35] = 3 ;
		Pcntr.sc01_mas_min[36] = 3 ;
		Pcntr.sc01_mas_min[37] = 3 ;
		Pcntr.sc01_mas_min[38] = 3 ;
		Pcntr.sc01_mas_min[39] = 3 ;
		Pcntr.sc01_mas_min[40] = 3 ;
		Pcntr.sc01_mas_min[41] = 3 ;
		Pcntr.sc01_mas_min[42] = 3 ;
		Pcntr.sc01_mas_min[43] = 3 ;
		Pcntr.sc01_mas_min[44] = 2 ;
		Pcntr.sc01_mas_min[45] = 2 ;
		Pcntr.sc01_mas_min[46] = 3 ;
		Pcntr.sc01_mas_min[47] = 3 ;
		Pcntr.sc01_mas_min[48] = 3 ;
		Pcntr.sc01_mas_min[49] = 3 ;
		Pcntr.sc01_mas_min[50] = 2 ;
		Pcntr.sc01_mas_min[51] = 2 ;
		Pcntr.sc01_mas_min[52] = 3 ;
		Pcntr.sc01_mas_min[53] = 3 ;
		Pcntr.sc01_mas_min[54] = 3 ;
		Pcntr.sc01_mas_min[55] = 3 ;
		Pcntr.sc01_mas_min[56] = 2 ;
		Pcntr.sc01_mas_min[57] = 2 ;
		Pcntr.sc01_mas_min[58] = 2 ;
		Pcntr.sc01_mas_min[59] = 2 ;
		Pcntr.sc01_mas_min[60] = 2 ;
		Pcntr.sc01_mas_min[61] = 3 ;
		Pcntr.sc01_mas_min[62] = 3 ;
		Pcntr.sc01_mas_min[63] = 3 ;
		Pcntr.sc01_mas_min[64] = 3 ;
		Pcntr.sc01_mas_min[65] = 3 ;
		Pcntr.sc01_mas_min[66] = 3 ;
		Pcntr.sc01_mas_min[67] = 3 ;
		Pcntr.sc01_mas_min[68] = 3 ;
		Pcntr.sc01_mas_min[69] = 3 ;
		Pcntr.sc01_mas_min[70] = 3 ;
		Pcntr.sc01_mas_min[71] = 3 ;
		Pcntr.sc01_mas_min[72] = 2 ;
		Pcntr.sc01_mas_min[73] = 3 ;
		Pcntr.sc01_mas_min[74] = 3 ;
		Pcntr.sc01_mas_min[75] = 3 ;
		Pcntr.sc01_mas_min[76] = 2 ;
		Pcntr.sc01_mas_min[77] = 3 ;
		Pcntr.sc01_mas_min[78] = 3 ;
		Pcntr.sc01_mas_min[79] = 3 ;
		Pcntr.sc01_mas_min[80] = 3 ;
		Pcntr.sc01_mas_min[81] = 3 ;
		Pcntr.sc01_mas_min[82] = 3 ;
		Pcntr.sc01_mas_min[83] = 3 ;
		Pcntr.sc01_mas_min[84] = 3 ;
		Pcntr.sc01_mas_min[85] = 3 ;
		Pcntr.sc01_mas_min[86] = 3 ;
		Pcntr.sc01_mas_min[87] = 3 ;
		Pcntr.sc01_mas_min[88] = 3 ;
		Pcntr.sc01_mas_min[89] = 3 ;
		Pcntr.sc01_mas_min[90] = 2 ;
		Pcntr.sc01_mas_min[91] = 2 ;
		Pcntr.sc01_mas_min[92] = 3 ;
		Pcntr.sc01_mas_min[93] = 3 ;
		Pcntr.sc01_mas_min[94] = 2 ;
		Pcntr.sc01_mas_min[95] = 2 ;
		// The only 4 in this table. Index 96 also has one of the smallest goals, 2900, so each
		// table has to be read by index on its own, since the two do not move together.
		Pcntr.sc01_mas_min[96] = 4 ;
		Pcntr.sc01_mas_min[97] = 2 ;
		Pcntr.sc01_mas_min[98] = 2 ;
		Pcntr.sc01_mas_min[99] = 3 ;
		Pcntr.sc01_mas_min[100] = 3 ;

		// Table of sc01_mas_sec values, paired with the same index in the other two tables. Every
		// value is a multiple of 10 from 0 to 50, so none reaches 60. For example, index 2 pairs a
		// min entry of 1 with a sec entry of 50, and index 1 pairs 2 with 0.
		Pcntr.sc01_mas_sec[1] = 0 ;
		Pcntr.sc01_mas_sec[2] = 50 ;
		Pcntr.sc01_mas_sec[3] = 50 ;
		Pcntr.sc01_mas_sec[4] = 10 ;
		Pcntr.sc01_mas_sec[5] = 20 ;
		Pcntr.sc01_mas_sec[6] = 0 ;
		Pcntr.sc01_mas_sec[7] = 0 ;
		Pcntr.sc01_mas_sec[8] = 0 ;
		Pcntr.sc01_mas_sec[9] = 30 ;
		Pcntr.sc01_mas_sec[10] = 30 ;
		Pcntr.sc01_mas_sec[11] = 30 ;
		Pcntr.sc01_mas_sec[12] = 30 ;
		Pcntr.sc01_mas_sec[13] = 0 ;
		Pcntr.sc01_mas_sec[14] = 20 ;
		Pcntr.sc01_mas_sec[15] = 20 ;
		Pcntr.sc01_mas_sec[16] = 20 ;
		Pcntr.sc01_mas_sec[17] = 20 ;
		Pcntr.sc01_mas_sec[18] = 20 ;
		Pcntr.sc01_mas_sec[19] = 20 ;
		Pcntr.sc01_mas_sec[20] = 20 ;
		Pcntr.sc01_mas_sec[21] = 20 ;
		Pcntr.sc01_mas_sec[22] = 20 ;
		Pcntr.sc01_mas_sec[23] = 20 ;
		Pcntr.sc01_mas_sec[24] = 20 ;
		Pcntr.sc01_mas_sec[25] = 20 ;
		// From index 26 the sec entries vary more from one index to the next. Neighbouring entries
		// can be equal or far apart, as with 20 at index 25 and 50 at index 26.
		Pcntr.sc01_mas_sec[26] = 50 ;
		Pcntr.sc01_mas_sec[27] = 50 ;
		Pcntr.sc01_mas_sec[28] = 40 ;
		Pcntr.sc01_mas_sec[29] = 20 ;
		Pcntr.sc01_mas_sec[30] = 20 ;
		Pcntr.sc01_mas_sec[31] = 50 ;
		Pcntr.sc01_mas_sec[32] = 50 ;
		Pcntr.sc01_mas_sec[33] = 0 ;
		Pcntr.sc01_mas_sec[34] = 30 ;
		Pcntr.sc01_mas_sec[35] = 40 ;
		Pcntr.sc01_mas_sec[36] = 20 ;
		Pcntr.sc01_mas_sec[37] = 20 ;
		Pcntr.sc01_mas_sec[38] = 0 ;
		Pcntr.sc01_mas_sec[39] = 20 ;
		Pcntr.sc01_mas_sec[40] = 0 ;
		Pcntr.sc01_mas_sec[41] = 0 ;
		Pcntr.sc01_mas_sec[42] = 0 ;
		Pcntr.sc01_mas_sec[43] = 50 ;
		Pcntr.sc01_mas_sec[44] = 10 ;
		Pcntr.sc01_mas_sec[45] = 20 ;
		Pcntr.sc01_mas_sec[46] = 20 ;
		Pcntr.sc01_mas_sec[47] = 30 ;
		Pcntr.sc01_mas_sec[48] = 30 ;
		Pcntr.sc01_mas_sec[49] = 20 ;
		Pcntr.sc01_mas_sec[50] = 50 ;
		Pcntr.sc01_mas_sec[51] = 50 ;
		Pcntr.sc01_mas_sec[52] = 0 ;
		Pcntr.sc01_mas_sec[53] = 50 ;
		Pcntr.sc01_mas_sec[54] = 20 ;
		Pcntr.sc01_mas_sec[55] = 50 ;
		Pcntr.sc01_mas_sec[56] = 50 ;
		Pcntr.sc01_mas_sec[57] = 40 ;
		Pcntr.sc01_mas_sec[58] = 30 ;
		Pcntr.sc01_mas_sec[59] = 40 ;
		Pcntr.sc01_mas_sec[60] = 40 ;
		Pcntr.sc01_mas_sec[61] = 10 ;
		Pcntr.sc01_mas_sec[62] = 20 ;
		Pcntr.sc01_mas_sec[63] = 30 ;
		Pcntr.sc01_mas_sec[64] = 50 ;
		Pcntr.sc01_mas_sec[65] = 0 ;
		Pcntr.sc01_mas_sec[66] = 20 ;
		Pcntr.sc01_mas_sec[67] = 10 ;
		Pcntr.sc01_mas_sec[68] = 50 ;
		Pcntr.sc01_mas_sec[69] = 20 ;
		Pcntr.sc01_mas_sec[70] = 0 ;
		Pcntr.sc01_mas_sec[71] = 0 ;
		Pcntr.sc01_mas_sec[72] = 50 ;
		Pcntr.sc01_mas_sec[73] = 10 ;
		Pcntr.sc01_mas_sec[74] = 0 ;
		Pcntr.sc01_mas_sec[75] = 20 ;
		Pcntr.sc01_mas_sec[76] = 50 ;
		Pcntr.sc01_mas_sec[77] = 50 ;
		Pcntr.sc01_mas_sec[78] = 10 ;
		Pcntr.sc01_mas_sec[79] = 30 ;
		Pcntr.sc01_mas_sec[80] = 30 ;
		Pcntr.sc01_mas_sec[81] = 30 ;
		Pcntr.sc01_mas_sec[82] = 0 ;
		Pcntr.sc01_mas_sec[83] = 30 ;
		Pcntr.sc01_mas_sec[84] = 50 ;
		Pcntr.sc01_mas_sec[85] = 30 ;
		Pcntr.sc01_mas_sec[86] = 30 ;
		Pcntr.sc01_mas_sec[87] = 0 ;
		Pcntr.sc01_mas_sec[88] = 30 ;
		Pcntr.sc01_mas_sec[89] = 50 ;
		Pcntr.sc01_mas_sec[90] = 50 ;
		Pcntr.sc01_mas_sec[91] = 50 ;
		Pcntr.sc01_mas_sec[92] = 20 ;
		Pcntr.sc01_mas_sec[93] = 50 ;
		Pcntr.sc01_mas_sec[94] = 40 ;
		Pcntr.sc01_mas_sec[95] = 40 ;
		Pcntr.sc01_mas_sec[96] = 0 ;
		Pcntr.sc01_mas_sec[97] = 50 ;
		Pcntr.sc01_mas_sec[98] = 50 ;
		Pcntr.sc01_mas_sec[99] = 10 ;
		// This is the last write of the method. Once it runs, all three arrays hold values for
		// every index from 1 to 100. A lookup at any one of those indices therefore sees a goal, a
		// min and a sec value that all come from this method.
		Pcntr.sc01_mas_sec[100] = 50 ;
	}	
}
