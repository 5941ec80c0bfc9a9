/*
 * Fills the 196 entries of Pcntr.Buf_Index (indexes 0 through 195) with a pattern of 0 and 10
 * values for the current play session. When ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada
 * equals 1, the pattern is random: the buffer is cleared and each entry independently becomes 10
 * with a chance of about one in five, and the method returns before the level switch. Otherwise
 * Pcntr.level chooses one of 100 fixed layouts, one for each level from 1 to 100. Each layout
 * either fills the whole buffer with a base value and then overwrites runs and single indexes, or,
 * in one case, covers the whole range in several steps. Level 100 leaves every entry 0, and any
 * other level value writes nothing.
 */
using System;
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{
    // Load level configurations and set cell types in Pcntr.Buf_Index
    public void init_levels()
    {
        // The single loop counter is reused by every loop below, and each loop sets its own start
        // value, so no value carries over between loops. Each path writes indexes up to 195, so
        // Pcntr.Buf_Index must accept at least 196 entries or the first out-of-range write throws.
        // Both the arcade path and each numbered level leave every one of the 196 entries
        // explicitly set. Only a level value outside 1 to 100 leaves the buffer as it was before
        // the call.
        int i;
        
        // Arcade mode logic
        if (ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada == 1)
        {
            // Initialize 0-195
            for (i = 0; i <= 195; i++) {
                // This clearing pass is required because the random pass below only ever writes 10
                // and never writes 0. Without it, any entry that does not win its draw would keep
                // whatever value an earlier level or an earlier arcade round left there, so the
                // random layout would pile up on top of the previous one.
                Pcntr.Buf_Index[i] = 0;
            }

            // One independent draw is made for each of the 196 entries. Entries are not checked
            // against their neighbours and there is no cap on how many become 10, so the total
            // varies from run to run and could in principle be anything from 0 to 196.
            for (i = 0; i <= 195; i++) {
                // UnityEngine.Random.Range with int arguments excludes the upper bound, so
                // Range(4, 7) gives 4, 5 or 6 with equal chance. This first draw sets how likely
                // the second draw is to hit zero for this one entry.
                int rand1 = UnityEngine.Random.Range(4, 7); // Random 4, 5, 6
                // The second draw picks a value from 0 up to rand1 minus 1, so it is 0 with chance
                // 1/rand1. Averaged over the three equally likely rand1 values this is (1/4 + 1/5
                // + 1/6) / 3 = 37/180, about 0.206. Across 196 entries that works out to about 40
                // entries set to 10 on average.
                int rand2 = UnityEngine.Random.Range(0, rand1);
                
                // Only a zero draw changes the entry. Any other result leaves the 0 written by the
                // clearing pass, so the odds of an entry becoming 10 are 1/4, 1/5 or 1/6 depending
                // on the first draw.
                if (rand2 == 0) {
                    Pcntr.Buf_Index[i] = 10;
                }
            }
            // Returning here keeps the switch on Pcntr.level from running in arcade mode, so the
            // random layout is not replaced by a fixed one. Any value of regim_arkada other than
            // exactly 1, including 0 or 2, skips this branch and uses the level layout instead.
            return; 
        }

        // Level logic
        switch (Pcntr.level)
        {
            // Level 1 starts from all 10 and then writes only zeros, so the order of the zeroing
            // lines does not change the result. It clears eight runs of eight plus four single
            // indexes, 68 zeros in total, which leaves 128 entries at 10. The layout is symmetric
            // under i to 195 minus i: for example, run 45 to 52 mirrors 143 to 150, and single 86
            // mirrors 109.
            case 1:
                // 0-195: initial 10
                for (i = 0; i <= 195; i++) {
                    Pcntr.Buf_Index[i] = 10;
                }

                // The runs start at 45, 59 and 73, each 14 past the one before, and each covers
                // eight indexes. The same step of 14 continues in the next five runs below, from
                // 87 up to 143.
                for (i = 45; i <= 52; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 59; i <= 66; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 73; i <= 80; i++) Pcntr.Buf_Index[i] = 0;

                for (i = 87; i <= 94; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 101; i <= 108; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 115; i <= 122; i++) Pcntr.Buf_Index[i] = 0;

                for (i = 129; i <= 136; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 143; i <= 150; i++) Pcntr.Buf_Index[i] = 0;

                // These four single zeros widen the central runs. Index 86 sits just before run 87
                // to 94, and 95 just after it; likewise 100 and 109 sit on either side of run 101
                // to 108. Mirroring holds because 86 + 109 = 195 and 95 + 100 = 195.
                Pcntr.Buf_Index[86] = 0;
                Pcntr.Buf_Index[95] = 0;
                Pcntr.Buf_Index[100] = 0;
                Pcntr.Buf_Index[109] = 0;
                break;

            // Level 2 clears the buffer and then writes only 10s, so duplicates or reordering
            // among the later lines cannot change the outcome. The runs mirror each other under i
            // to 195 minus i: 2 to 11 pairs with 184 to 193, 47 to 50 with 145 to 148, and 89 to
            // 92 with 103 to 106. The single writes keep that symmetry as well.
            case 2:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0; // Initial 0

                // These fourteen runs are laid out in pairs that add to 195 at their ends. For
                // example, 16 + 179 = 195 and 25 + 170 = 195, so 16 to 25 and 170 to 179 mirror
                // each other.
                for (i = 2; i <= 11; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 16; i <= 25; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 30; i <= 39; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 47; i <= 50; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 61; i <= 64; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 75; i <= 78; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 89; i <= 92; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 103; i <= 106; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 117; i <= 120; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 131; i <= 134; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 145; i <= 148; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 156; i <= 165; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 170; i <= 179; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 184; i <= 193; i++) Pcntr.Buf_Index[i] = 10;
                
                // These single indexes fill in around the runs and pair off under the same mirror.
                // For example, 0 pairs with 195, 14 with 181, 98 with 97, and 83 with 112, all of
                // which are set on these lines.
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[1] = 10; Pcntr.Buf_Index[14] = 10;
                Pcntr.Buf_Index[28] = 10; Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[56] = 10;
                Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[98] = 10;
                Pcntr.Buf_Index[12] = 10; Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[27] = 10;
                Pcntr.Buf_Index[41] = 10; Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[69] = 10;
                Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[97] = 10; Pcntr.Buf_Index[111] = 10;
                Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[125] = 10; Pcntr.Buf_Index[126] = 10;
                Pcntr.Buf_Index[139] = 10; Pcntr.Buf_Index[140] = 10; Pcntr.Buf_Index[153] = 10;
                Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[167] = 10; Pcntr.Buf_Index[168] = 10;
                Pcntr.Buf_Index[181] = 10; Pcntr.Buf_Index[182] = 10; Pcntr.Buf_Index[183] = 10;
                Pcntr.Buf_Index[194] = 10; Pcntr.Buf_Index[195] = 10;
                break;

            // Level 3 mixes both values, so line order matters: the 10 runs go first and the zero
            // runs after them carve holes. Because the buffer is cleared first and no 10 loop
            // covers them, indexes 19 to 22 and 32 to 37 stay 0 even though everything else from
            // 14 to 195 is then set to 10.
            case 3:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                
                // Together with the loops that follow, this sets every index from 0 to 195 to 10
                // except 19 to 22 and 32 to 37. Those two gaps mirror 173 to 176 and 158 to 163,
                // which the zero loops below clear.
                for (i = 0; i <= 13; i++) Pcntr.Buf_Index[i] = 10;
                Pcntr.Buf_Index[6] = 10; Pcntr.Buf_Index[7] = 10;
                for (i = 14; i <= 18; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 23; i <= 27; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 28; i <= 31; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 38; i <= 41; i++) Pcntr.Buf_Index[i] = 10;
                // This sweep sets the whole upper part of the buffer to 10. It must come before
                // the zero loops below, because moving it after them would overwrite every hole
                // from 44 onward and leave only the two early gaps.
                for (i = 42; i <= 195; i++) Pcntr.Buf_Index[i] = 10;

                // The zero runs pair under i to 195 minus i: 44 to 53 with 142 to 151, 58 to 67
                // with 128 to 137, and 86 to 89 with 106 to 109. The final loop clears only 188
                // and 189, and their mirror partners 6 and 7 remain 10.
                for (i = 44; i <= 53; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 58; i <= 67; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 72; i <= 81; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 86; i <= 89; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 92; i <= 95; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 100; i <= 103; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 106; i <= 109; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 114; i <= 123; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 128; i <= 137; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 142; i <= 151; i++) Pcntr.Buf_Index[i] = 0;

                for (i = 158; i <= 163; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 173; i <= 176; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 188; i <= 189; i++) Pcntr.Buf_Index[i] = 0;
                break;

            // Level 4 starts from all 10 and only writes zeros afterwards, so the order among the
            // zero loops is irrelevant. The runs hold 4+4+8+8+2+12+12+8+8+8+4+4 = 82 indexes with
            // no overlap, which leaves 114 entries at 10.
            case 4:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 10; // Initial 10

                for (i = 19; i <= 22; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 33; i <= 36; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 45; i <= 52; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 59; i <= 66; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 76; i <= 77; i++) Pcntr.Buf_Index[i] = 0;
                // The two 12-long runs 85 to 96 and 99 to 110 are the widest in this layout. The
                // gap at 97 and 98 between them stays 10.
                for (i = 85; i <= 96; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 99; i <= 110; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 115; i <= 122; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 129; i <= 136; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 143; i <= 150; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 159; i <= 162; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 173; i <= 176; i++) Pcntr.Buf_Index[i] = 0;
                break;

            // Level 5 starts from all 10 and then only writes zeros. The runs hold
            // 8+6+6+8+8+8+4+4+6+8+10+10 = 86 indexes with no overlap, so 110 entries remain 10.
            case 5:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 10; // Initial 10
                
                for (i = 17; i <= 24; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 32; i <= 37; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 46; i <= 51; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 59; i <= 66; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 73; i <= 80; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 87; i <= 94; i++) Pcntr.Buf_Index[i] = 0;
                // The narrower four-long runs here sit inside a band of 10s, so the open area
                // pinches in the middle. Indexes 101, 102, 107 and 108 are left at 10 on either
                // side of the run 103 to 106.
                for (i = 103; i <= 106; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 117; i <= 120; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 130; i <= 135; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 143; i <= 150; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 156; i <= 165; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 170; i <= 179; i++) Pcntr.Buf_Index[i] = 0;
                break;

            // Level 6 clears everything and then only writes 10, so the order of the lines below
            // has no effect. It places short runs of three near the low indexes, three eight-long
            // runs in the middle at 73, 87 and 101, and scattered single indexes near the high
            // end.
            case 6:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 2; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 11; i <= 13; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 14; i <= 16; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 25; i <= 27; i++) Pcntr.Buf_Index[i] = 10;
                // These three runs each start 14 after the last, at 73, 87 and 101, and each
                // covers eight indexes, giving 24 tens in one block.
                for (i = 73; i <= 80; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 87; i <= 94; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 101; i <= 108; i++) Pcntr.Buf_Index[i] = 10;
                // The single writes add pairs such as 6 and 7 and 20 and 21, which fall between
                // the short runs at the low end. The writes from 154 upward add most of the
                // high-end entries, with 194 and 195 closing off the top.
                Pcntr.Buf_Index[6] = 10; Pcntr.Buf_Index[7] = 10; Pcntr.Buf_Index[20] = 10;
                Pcntr.Buf_Index[21] = 10; Pcntr.Buf_Index[28] = 10; Pcntr.Buf_Index[42] = 10;
                Pcntr.Buf_Index[41] = 10; Pcntr.Buf_Index[55] = 10;
                Pcntr.Buf_Index[154] = 10;
                Pcntr.Buf_Index[159] = 10; Pcntr.Buf_Index[162] = 10; Pcntr.Buf_Index[167] = 10;
                Pcntr.Buf_Index[168] = 10; Pcntr.Buf_Index[169] = 10; Pcntr.Buf_Index[173] = 10;
                Pcntr.Buf_Index[176] = 10; Pcntr.Buf_Index[180] = 10; Pcntr.Buf_Index[181] = 10;
                Pcntr.Buf_Index[182] = 10; Pcntr.Buf_Index[183] = 10; Pcntr.Buf_Index[194] = 10;
                Pcntr.Buf_Index[195] = 10;
                break;

            // Level 7 clears the buffer and then writes only 10s. The runs put two groups near the
            // low indexes (0 to 4 and 9 to 13, then 14 to 18 and 23 to 27) and four short runs at
            // 145, 159, 173 and 186 near the top.
            case 7:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 4; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 9; i <= 13; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 14; i <= 18; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 23; i <= 27; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 28; i <= 31; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 38; i <= 41; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 145; i <= 148; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 159; i <= 162; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 173; i <= 176; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 186; i <= 191; i++) Pcntr.Buf_Index[i] = 10;
                // The single indexes add the pairs 62 and 63, 76 and 77, 90 and 91, and 104 and
                // 105. Each pair is 14 past the last, so together they form a block of eight. The
                // rest are scattered edge values between 42 and 167.
                Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[56] = 10; Pcntr.Buf_Index[55] = 10;
                Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[62] = 10; Pcntr.Buf_Index[63] = 10;
                Pcntr.Buf_Index[76] = 10; Pcntr.Buf_Index[77] = 10; Pcntr.Buf_Index[86] = 10;
                Pcntr.Buf_Index[87] = 10; Pcntr.Buf_Index[90] = 10; Pcntr.Buf_Index[91] = 10;
                Pcntr.Buf_Index[94] = 10; Pcntr.Buf_Index[95] = 10; Pcntr.Buf_Index[104] = 10;
                Pcntr.Buf_Index[105] = 10; Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[125] = 10;
                Pcntr.Buf_Index[126] = 10; Pcntr.Buf_Index[139] = 10; Pcntr.Buf_Index[140] = 10;
                Pcntr.Buf_Index[153] = 10; Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[167] = 10;
                break;

            // Level 8 clears the buffer and then writes only 10. It builds small three-long runs
            // in groups near the low end, around 84 to 111, and near the high end. Pairs such as
            // 60 and 61, 64 and 65, 130 and 131, and 134 and 135 are added by the two-long loops.
            case 8:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 2; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 11; i <= 13; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 14; i <= 16; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 25; i <= 27; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 28; i <= 29; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 40; i <= 41; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 84; i <= 86; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 95; i <= 97; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 98; i <= 100; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 109; i <= 111; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 168; i <= 170; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 179; i <= 181; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 182; i <= 184; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 193; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 60; i <= 61; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 64; i <= 65; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 130; i <= 131; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 134; i <= 135; i++) Pcntr.Buf_Index[i] = 10;
                // The pairs here step by 14 (6 and 7, 20 and 21, 34 and 35, then 90 and 91, 104
                // and 105, then 160 and 161, 174 and 175, 188 and 189). This gives three stacks of
                // two-wide entries spread across the buffer.
                Pcntr.Buf_Index[6] = 10; Pcntr.Buf_Index[7] = 10; Pcntr.Buf_Index[20] = 10;
                Pcntr.Buf_Index[21] = 10; Pcntr.Buf_Index[34] = 10; Pcntr.Buf_Index[35] = 10;
                Pcntr.Buf_Index[90] = 10; Pcntr.Buf_Index[91] = 10; Pcntr.Buf_Index[104] = 10;
                Pcntr.Buf_Index[105] = 10; Pcntr.Buf_Index[160] = 10; Pcntr.Buf_Index[161] = 10;
                Pcntr.Buf_Index[174] = 10; Pcntr.Buf_Index[175] = 10; Pcntr.Buf_Index[188] = 10;
                Pcntr.Buf_Index[189] = 10;
                break;

            // Level 9 clears the buffer and then writes mostly 10s, with two zero writes in
            // between. Those two writes must stay after the run that covers them, as noted below.
            case 9:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 3; i <= 10; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 17; i <= 24; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 31; i <= 38; i++) Pcntr.Buf_Index[i] = 10;
                // Indexes 34 and 35 were just set to 10 by the loop over 31 to 38, so this zeroing
                // has to follow that loop. Moved above it, the loop would overwrite the zeros and
                // the gap in that run would vanish.
                Pcntr.Buf_Index[34] = 0;
                Pcntr.Buf_Index[35] = 0; Pcntr.Buf_Index[46] = 10; Pcntr.Buf_Index[60] = 10;
                Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[51] = 10; Pcntr.Buf_Index[64] = 10;
                Pcntr.Buf_Index[65] = 10; Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[85] = 10;
                Pcntr.Buf_Index[96] = 10; Pcntr.Buf_Index[97] = 10; Pcntr.Buf_Index[98] = 10;
                Pcntr.Buf_Index[99] = 10; Pcntr.Buf_Index[110] = 10; Pcntr.Buf_Index[111] = 10;
                // These four three-long runs at 112, 123, 126 and 137 sit next to the singles 110,
                // 111 and 99 set above. Together they form connected 10 areas with the pairs
                // around 96 to 99.
                for (i = 112; i <= 114; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 123; i <= 125; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 126; i <= 128; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 137; i <= 139; i++) Pcntr.Buf_Index[i] = 10;
                // The singles here step by 2 (102, 104, 106) with partners 15 further on (117,
                // 119, 121). This gives two staggered rows of three entries each.
                Pcntr.Buf_Index[102] = 10; Pcntr.Buf_Index[117] = 10; Pcntr.Buf_Index[104] = 10;
                Pcntr.Buf_Index[119] = 10; Pcntr.Buf_Index[106] = 10; Pcntr.Buf_Index[121] = 10;
                Pcntr.Buf_Index[160] = 10; Pcntr.Buf_Index[161] = 10; Pcntr.Buf_Index[168] = 10;
                Pcntr.Buf_Index[174] = 10; Pcntr.Buf_Index[175] = 10; Pcntr.Buf_Index[181] = 10;
                Pcntr.Buf_Index[182] = 10; Pcntr.Buf_Index[183] = 10; Pcntr.Buf_Index[194] = 10;
                Pcntr.Buf_Index[195] = 10;
                for (i = 187; i <= 190; i++) Pcntr.Buf_Index[i] = 10;

                break;

            // Level 10 starts from all 10 and then writes only zeros, so the order of the loops
            // and singles below does not affect the result. The zeros total
            // 4+4+6+4+8+10+10+10+10+6+8+10+12 = 102 indexes with no overlap, leaving 94 entries at
            // 10.
            case 10:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                Pcntr.Buf_Index[6] = 0; Pcntr.Buf_Index[7] = 0; Pcntr.Buf_Index[20] = 0;
                Pcntr.Buf_Index[21] = 0;
                for (i = 33; i <= 36; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 46; i <= 51; i++) Pcntr.Buf_Index[i] = 0;
                // These four singles, 100, 101, 108 and 109, are not covered by any zero loop.
                // Without them the band between the runs 86 to 95 and 114 to 123 would stay fully
                // 10.
                Pcntr.Buf_Index[100] = 0;
                Pcntr.Buf_Index[101] = 0;
                Pcntr.Buf_Index[108] = 0;
                Pcntr.Buf_Index[109] = 0;
                for (i = 59; i <= 66; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 72; i <= 81; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 86; i <= 95; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 114; i <= 123; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 128; i <= 137; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 144; i <= 149; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 157; i <= 164; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 170; i <= 179; i++) Pcntr.Buf_Index[i] = 0;
                // This longest zero run, 183 to 194, stops one short of 195, so index 195 keeps
                // the 10 from the initial fill.
                for (i = 183; i <= 194; i++) Pcntr.Buf_Index[i] = 0;
                break;

            case 11:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index[5] = 0; Pcntr.Buf_Index[6] = 0; Pcntr.Buf_Index[7] = 0;
                Pcntr.Buf_Index[20] = 0;
                for (i = 28; i <= 30; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 42; i <= 44; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 39; i <= 41; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 53; i <= 55; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 56; i <= 69; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 73; i <= 80; i++) Pcntr.Buf_Index[i] = 10;
                Pcntr.Buf_Index[8] = 10; Pcntr.Buf_Index[5] = 10; Pcntr.Buf_Index[6] = 10;
                Pcntr.Buf_Index[7] = 10; Pcntr.Buf_Index[20] = 10; Pcntr.Buf_Index[21] = 10;
                Pcntr.Buf_Index[175] = 10; Pcntr.Buf_Index[190] = 10;
                // Indexes 62, 63, 76 and 77 were set to 10 by the loops over 56 to 69 and 73 to 80
                // just above. They end as 0 only because these writes come after those loops, so
                // the order must not be swapped.
                Pcntr.Buf_Index[62] = 0; Pcntr.Buf_Index[63] = 0; Pcntr.Buf_Index[76] = 0;
                Pcntr.Buf_Index[77] = 0; Pcntr.Buf_Index[118] = 0; Pcntr.Buf_Index[119] = 0;
                Pcntr.Buf_Index[132] = 0; Pcntr.Buf_Index[133] = 0;
                for (i = 115; i <= 122; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 126; i <= 139; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 140; i <= 142; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 151; i <= 153; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 154; i <= 156; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 165; i <= 167; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 187; i <= 189; i++) Pcntr.Buf_Index[i] = 10;
                Pcntr.Buf_Index[174] = 10;
                break;

            // Level 12 starts from all 10, clears large regions, and then restores selected
            // indexes to 10. Because zeros and tens interleave, each restoring line must stay
            // after the zero loop that covers its indexes.
            case 12:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 3; i <= 10; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 16; i <= 25; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 30; i <= 39; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 43; i <= 54; i++) Pcntr.Buf_Index[i] = 0;
                // This clears the whole stretch 56 to 111 in one pass. The singles on the next
                // lines then put back 59, 62, 63, 66, 73, 76, 77 and 80, which is why they have to
                // come after this loop.
                for (i = 56; i <= 111; i++) Pcntr.Buf_Index[i] = 0;
                // Indexes 45, 48, 49 and 52 lie inside the zero run 43 to 54, and the rest lie
                // inside 56 to 111. All twelve end as 10 only because they are written after those
                // loops. The result is a pattern of small 10 pieces with a step of 14 between
                // rows, for example 45, 59, 73.
                Pcntr.Buf_Index[45] = 10; Pcntr.Buf_Index[59] = 10; Pcntr.Buf_Index[73] = 10;
                Pcntr.Buf_Index[48] = 10; Pcntr.Buf_Index[49] = 10; Pcntr.Buf_Index[62] = 10;
                Pcntr.Buf_Index[63] = 10; Pcntr.Buf_Index[76] = 10; Pcntr.Buf_Index[77] = 10;
                Pcntr.Buf_Index[52] = 10; Pcntr.Buf_Index[66] = 10; Pcntr.Buf_Index[80] = 10;
                // This zero run begins at 113, so 112 stays 10 from the initial fill, and it ends
                // at 124, so 125 also stays 10. The same pattern holds for the runs 128 to 137 and
                // 142 to 151 that follow.
                for (i = 113; i <= 124; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 128; i <= 137; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 142; i <= 151; i++) Pcntr.Buf_Index[i] = 0;
                // Indexes 146 and 147 were just cleared by the loop over 142 to 151. They end as
                // 10 only because this line follows that loop.
                Pcntr.Buf_Index[146] = 10; Pcntr.Buf_Index[147] = 10;
                for (i = 156; i <= 158; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 163; i <= 165; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 169; i <= 172; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 177; i <= 180; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 182; i <= 186; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 191; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                break;
                
            case 13:
                for (i = 0; i <= 41; i++) Pcntr.Buf_Index[i] = 10;
                // The zero runs 3 to 10, 16 to 25 and 29 to 40 cut into the 10 band just written.
                // That leaves 10 only at 0 to 2, 11 to 15, 26 to 28 and 41.
                for (i = 3; i <= 10; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 16; i <= 25; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 29; i <= 40; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 42; i <= 167; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 46; i <= 51; i++) Pcntr.Buf_Index[i] = 10;
                Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[98] = 10;
                Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[90] = 10; Pcntr.Buf_Index[91] = 10;
                Pcntr.Buf_Index[104] = 10; Pcntr.Buf_Index[105] = 10; Pcntr.Buf_Index[83] = 10;
                Pcntr.Buf_Index[97] = 10; Pcntr.Buf_Index[111] = 10; Pcntr.Buf_Index[125] = 10;
                for (i = 142; i <= 144; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 149; i <= 151; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 169; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 19; i <= 21; i++) Pcntr.Buf_Index[i] = 0;
                // Index 168 is set only here, since 319 stops at 167 and 327 starts at 169.
                // Removing this write would leave 168 holding whatever it had before the call,
                // rather than a value from this layout.
                Pcntr.Buf_Index[168] = 10; Pcntr.Buf_Index[182] = 10; Pcntr.Buf_Index[183] = 10;
                Pcntr.Buf_Index[188] = 10; Pcntr.Buf_Index[189] = 10; Pcntr.Buf_Index[181] = 10;
                Pcntr.Buf_Index[194] = 10; Pcntr.Buf_Index[195] = 10; Pcntr.Buf_Index[87] = 10;
                Pcntr.Buf_Index[101] = 10; Pcntr.Buf_Index[94] = 10; Pcntr.Buf_Index[108] = 10;
                break;

            // Level 14 clears the buffer and then writes only 10s. The six-long runs 4 to 9 and
            // 186 to 191 add to 195 at their ends, so they mirror each other. Most of the singles
            // come in pairs of adjacent indexes such as 44 and 45 or 132 and 133.
            case 14:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 4; i <= 9; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 186; i <= 191; i++) Pcntr.Buf_Index[i] = 10;
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[1] = 10; Pcntr.Buf_Index[12] = 10;
                Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[27] = 10;
                Pcntr.Buf_Index[44] = 10; Pcntr.Buf_Index[45] = 10; Pcntr.Buf_Index[48] = 10;
                Pcntr.Buf_Index[49] = 10; Pcntr.Buf_Index[52] = 10; Pcntr.Buf_Index[53] = 10;
                Pcntr.Buf_Index[58] = 10; Pcntr.Buf_Index[59] = 10; Pcntr.Buf_Index[62] = 10;
                Pcntr.Buf_Index[63] = 10; Pcntr.Buf_Index[66] = 10; Pcntr.Buf_Index[67] = 10;
                // These singles, 73, 80, 88, 93, 103 and 106, break the pairing pattern of the
                // lines around them. Each is set to 10 alone in the middle band.
                Pcntr.Buf_Index[73] = 10; Pcntr.Buf_Index[88] = 10; Pcntr.Buf_Index[80] = 10;
                Pcntr.Buf_Index[93] = 10; Pcntr.Buf_Index[103] = 10; Pcntr.Buf_Index[106] = 10;
                Pcntr.Buf_Index[118] = 10; Pcntr.Buf_Index[119] = 10; Pcntr.Buf_Index[128] = 10;
                Pcntr.Buf_Index[129] = 10; Pcntr.Buf_Index[132] = 10; Pcntr.Buf_Index[133] = 10;
                Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[137] = 10; Pcntr.Buf_Index[142] = 10;
                Pcntr.Buf_Index[143] = 10; Pcntr.Buf_Index[146] = 10; Pcntr.Buf_Index[147] = 10;
                Pcntr.Buf_Index[150] = 10; Pcntr.Buf_Index[151] = 10; Pcntr.Buf_Index[168] = 10;
                Pcntr.Buf_Index[181] = 10; Pcntr.Buf_Index[182] = 10; Pcntr.Buf_Index[183] = 10;
                Pcntr.Buf_Index[194] = 10; Pcntr.Buf_Index[195] = 10;
                break;

            // Level 15 clears the buffer and then writes only 10s, so later duplicates such as 168
            // or 181 being set twice do no harm. Runs near the top (144 to 149 and 168 to 195 in
            // pieces) and paired singles around 45 to 79 and 114 to 136 form the layout.
            case 15:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 6; i <= 8; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 144; i <= 149; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 168; i <= 170; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 179; i <= 181; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 182; i <= 184; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 193; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                // These singles start with the index pairs 0 and 1 and 12 and 13, and then add 14
                // and 27. The same four values appear in several other layouts, for example levels
                // 14, 20, 30 and 45.
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[1] = 10; Pcntr.Buf_Index[12] = 10;
                Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[27] = 10;
                Pcntr.Buf_Index[31] = 10; Pcntr.Buf_Index[38] = 10; Pcntr.Buf_Index[45] = 10;
                Pcntr.Buf_Index[46] = 10; Pcntr.Buf_Index[51] = 10; Pcntr.Buf_Index[52] = 10;
                Pcntr.Buf_Index[60] = 10; Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[64] = 10;
                Pcntr.Buf_Index[65] = 10; Pcntr.Buf_Index[74] = 10; Pcntr.Buf_Index[75] = 10;
                Pcntr.Buf_Index[78] = 10; Pcntr.Buf_Index[79] = 10; Pcntr.Buf_Index[114] = 10;
                Pcntr.Buf_Index[115] = 10; Pcntr.Buf_Index[122] = 10; Pcntr.Buf_Index[123] = 10;
                Pcntr.Buf_Index[129] = 10; Pcntr.Buf_Index[130] = 10; Pcntr.Buf_Index[135] = 10;
                Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[155] = 10;
                Pcntr.Buf_Index[166] = 10; Pcntr.Buf_Index[167] = 10;
                break;

            // Level 16 clears the buffer and then writes only 10s. The pairs 56 and 57, 68 and 69,
            // 84 and 85, 96 and 97, and 112 and 113 each step by 14 or 28 from one another.
            case 16:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 56; i <= 57; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 68; i <= 69; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 84; i <= 85; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 96; i <= 97; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 112; i <= 113; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 124; i <= 125; i++) Pcntr.Buf_Index[i] = 10;
                // These low singles step by 2 or 3 (1, 3, 5, 8, 10, 12 and 15, 17, 19, 22, 24,
                // 26). The same spacing appears again from 169 to 194 near the high end. The block
                // 90, 91, 104 and 105 sits in the middle between them.
                Pcntr.Buf_Index[1] = 10; Pcntr.Buf_Index[3] = 10; Pcntr.Buf_Index[5] = 10;
                Pcntr.Buf_Index[8] = 10; Pcntr.Buf_Index[10] = 10; Pcntr.Buf_Index[12] = 10;
                Pcntr.Buf_Index[15] = 10; Pcntr.Buf_Index[17] = 10; Pcntr.Buf_Index[19] = 10;
                Pcntr.Buf_Index[22] = 10; Pcntr.Buf_Index[24] = 10; Pcntr.Buf_Index[26] = 10;
                Pcntr.Buf_Index[90] = 10; Pcntr.Buf_Index[91] = 10; Pcntr.Buf_Index[104] = 10;
                Pcntr.Buf_Index[105] = 10; Pcntr.Buf_Index[169] = 10; Pcntr.Buf_Index[171] = 10;
                Pcntr.Buf_Index[173] = 10; Pcntr.Buf_Index[176] = 10; Pcntr.Buf_Index[178] = 10;
                Pcntr.Buf_Index[180] = 10; Pcntr.Buf_Index[183] = 10; Pcntr.Buf_Index[185] = 10;
                Pcntr.Buf_Index[187] = 10; Pcntr.Buf_Index[190] = 10; Pcntr.Buf_Index[192] = 10;
                Pcntr.Buf_Index[194] = 10;
                break;

            // Level 17 clears the buffer and then writes only 10s. It sets two six-long runs at 0
            // to 5 and 8 to 13, leaving 6 and 7 at 0 between them. Other runs are placed at 46,
            // 95, 142 and 187.
            case 17:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 5; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 8; i <= 13; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 46; i <= 51; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 95; i <= 97; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 142; i <= 151; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 187; i <= 190; i++) Pcntr.Buf_Index[i] = 10;
                // Singles such as 14, 27, 28, 41, 42, 55, 56, 69, 70 and 83 come in pairs that
                // step by 14, extending the low 10 runs into narrow bands.
                Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[28] = 10;
                Pcntr.Buf_Index[29] = 10; Pcntr.Buf_Index[40] = 10; Pcntr.Buf_Index[41] = 10;
                Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[56] = 10;
                Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[83] = 10;
                Pcntr.Buf_Index[114] = 10; Pcntr.Buf_Index[115] = 10; Pcntr.Buf_Index[122] = 10;
                Pcntr.Buf_Index[123] = 10; Pcntr.Buf_Index[128] = 10; Pcntr.Buf_Index[129] = 10;
                Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[137] = 10; Pcntr.Buf_Index[182] = 10;
                Pcntr.Buf_Index[195] = 10;
                break;

            // Level 18 clears the buffer and then writes only 10s. The eight-long run 122 to 129
            // and the four-long runs 112 to 115 and 136 to 139 give a cross-shaped cluster near
            // index 125.
            case 18:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 46; i <= 51; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 112; i <= 115; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 122; i <= 129; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 136; i <= 139; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 187; i <= 190; i++) Pcntr.Buf_Index[i] = 10;
                // Most singles here are pairs of adjacent indexes that step by 14, such as 41 and
                // 42, 55 and 56, and 69 and 70. Pairs 76 and 77 and 90 and 91 add a small 2-by-2
                // block in the middle.
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[1] = 10; Pcntr.Buf_Index[12] = 10;
                Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[15] = 10;
                Pcntr.Buf_Index[26] = 10; Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[28] = 10;
                Pcntr.Buf_Index[41] = 10; Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[55] = 10;
                Pcntr.Buf_Index[56] = 10; Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[70] = 10;
                Pcntr.Buf_Index[76] = 10; Pcntr.Buf_Index[77] = 10; Pcntr.Buf_Index[83] = 10;
                Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[90] = 10; Pcntr.Buf_Index[91] = 10;
                Pcntr.Buf_Index[97] = 10; Pcntr.Buf_Index[98] = 10; Pcntr.Buf_Index[99] = 10;
                Pcntr.Buf_Index[110] = 10; Pcntr.Buf_Index[111] = 10; Pcntr.Buf_Index[146] = 10;
                Pcntr.Buf_Index[147] = 10; Pcntr.Buf_Index[169] = 10; Pcntr.Buf_Index[170] = 10;
                Pcntr.Buf_Index[179] = 10; Pcntr.Buf_Index[180] = 10; Pcntr.Buf_Index[183] = 10;
                Pcntr.Buf_Index[184] = 10; Pcntr.Buf_Index[193] = 10; Pcntr.Buf_Index[194] = 10;
                break;

            // Level 19 clears the buffer and then writes only 10s. The six short runs from 14 to
            // 55 build a connected group near the low end; the singles fill the middle and high
            // ranges.
            case 19:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 14; i <= 16; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 25; i <= 27; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 28; i <= 31; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 38; i <= 41; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 42; i <= 44; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 53; i <= 55; i++) Pcntr.Buf_Index[i] = 10;
                // Scattered singles here link up with the runs above, for example 56, 57, 68, 69
                // and 70 sitting next to the run 53 to 55.
                Pcntr.Buf_Index[48] = 10; Pcntr.Buf_Index[49] = 10; Pcntr.Buf_Index[56] = 10;
                Pcntr.Buf_Index[57] = 10; Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[64] = 10;
                Pcntr.Buf_Index[68] = 10; Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[70] = 10;
                Pcntr.Buf_Index[76] = 10; Pcntr.Buf_Index[77] = 10; Pcntr.Buf_Index[83] = 10;
                Pcntr.Buf_Index[126] = 10; Pcntr.Buf_Index[139] = 10; Pcntr.Buf_Index[140] = 10;
                Pcntr.Buf_Index[141] = 10; Pcntr.Buf_Index[144] = 10; Pcntr.Buf_Index[149] = 10;
                Pcntr.Buf_Index[152] = 10; Pcntr.Buf_Index[153] = 10; Pcntr.Buf_Index[154] = 10;
                Pcntr.Buf_Index[158] = 10; Pcntr.Buf_Index[163] = 10; Pcntr.Buf_Index[167] = 10;
                Pcntr.Buf_Index[168] = 10; Pcntr.Buf_Index[171] = 10; Pcntr.Buf_Index[172] = 10;
                Pcntr.Buf_Index[177] = 10; Pcntr.Buf_Index[178] = 10; Pcntr.Buf_Index[181] = 10;
                break;

            // Level 20 clears the buffer and then writes only 10s. It uses two eight-long runs,
            // 129 to 136 and 185 to 192, plus singles that appear in spaced groups such as 45, 47,
            // 50 and 52 and 59, 61, 64 and 66.
            case 20:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 129; i <= 136; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 185; i <= 192; i++) Pcntr.Buf_Index[i] = 10;
                // The values 0, 1, 12, 13, 14 and 27 reappear from other layouts. Pairs such as 45
                // and 52, and 59 and 66, sit seven apart, as do 47 and 50 and 61 and 64 three
                // apart.
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[1] = 10; Pcntr.Buf_Index[12] = 10;
                Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[27] = 10;
                Pcntr.Buf_Index[32] = 10; Pcntr.Buf_Index[37] = 10; Pcntr.Buf_Index[45] = 10;
                Pcntr.Buf_Index[47] = 10; Pcntr.Buf_Index[50] = 10; Pcntr.Buf_Index[52] = 10;
                Pcntr.Buf_Index[59] = 10; Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[64] = 10;
                Pcntr.Buf_Index[66] = 10; Pcntr.Buf_Index[73] = 10; Pcntr.Buf_Index[75] = 10;
                Pcntr.Buf_Index[78] = 10; Pcntr.Buf_Index[80] = 10; Pcntr.Buf_Index[88] = 10;
                Pcntr.Buf_Index[93] = 10; Pcntr.Buf_Index[142] = 10; Pcntr.Buf_Index[151] = 10;
                Pcntr.Buf_Index[155] = 10; Pcntr.Buf_Index[166] = 10; Pcntr.Buf_Index[170] = 10;
                Pcntr.Buf_Index[179] = 10;
                break;

            // Level 21 clears the buffer and then writes only 10s. The runs put four-long groups
            // at 47, 61, 117 and 131 and a ten-long run 184 to 193 near the top. Three-long runs
            // at 69, 82, 96 and 110 form a band across the middle.
            case 21:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 2; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 11; i <= 13; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 47; i <= 50; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 61; i <= 64; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 69; i <= 71; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 82; i <= 85; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 96; i <= 99; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 110; i <= 112; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 117; i <= 120; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 131; i <= 134; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 184; i <= 193; i++) Pcntr.Buf_Index[i] = 10;
                // These singles extend the low corners (14, 27, 28, 41, 56) and add pairs near the
                // high end, such as 140 and 141, 152 and 153, 172 and 173, and 176 and 177.
                Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[28] = 10;
                Pcntr.Buf_Index[41] = 10; Pcntr.Buf_Index[56] = 10; Pcntr.Buf_Index[125] = 10;
                Pcntr.Buf_Index[140] = 10; Pcntr.Buf_Index[141] = 10; Pcntr.Buf_Index[152] = 10;
                Pcntr.Buf_Index[153] = 10; Pcntr.Buf_Index[172] = 10; Pcntr.Buf_Index[173] = 10;
                Pcntr.Buf_Index[176] = 10; Pcntr.Buf_Index[177] = 10;
                break;

            // Level 22 clears the buffer and then writes only 10s. Four-long runs at 110, 124, 138
            // and 152 step by 14, forming a stacked block, and 186 to 191 sets a six-long run near
            // the top.
            case 22:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 75; i <= 78; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 97; i <= 99; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 110; i <= 113; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 124; i <= 127; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 138; i <= 141; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 152; i <= 155; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 186; i <= 191; i++) Pcntr.Buf_Index[i] = 10;
                // Singles 0, 13, 6 and 7 set scattered low entries. The rest come mostly in pairs
                // (31 and 32, 34 and 35, 37 and 38) and stepped edge pairs (41 and 42, 55 and 56,
                // 69 and 70, 83 and 84).
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[6] = 10;
                Pcntr.Buf_Index[7] = 10; Pcntr.Buf_Index[28] = 10; Pcntr.Buf_Index[31] = 10;
                Pcntr.Buf_Index[32] = 10; Pcntr.Buf_Index[34] = 10; Pcntr.Buf_Index[35] = 10;
                Pcntr.Buf_Index[37] = 10; Pcntr.Buf_Index[38] = 10; Pcntr.Buf_Index[41] = 10;
                Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[56] = 10;
                Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[83] = 10;
                Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[118] = 10; Pcntr.Buf_Index[119] = 10;
                Pcntr.Buf_Index[131] = 10; Pcntr.Buf_Index[134] = 10; Pcntr.Buf_Index[146] = 10;
                Pcntr.Buf_Index[147] = 10; Pcntr.Buf_Index[166] = 10; Pcntr.Buf_Index[167] = 10;
                break;

            // Level 23 clears the buffer and then writes only 10s. Apart from the single run 61 to
            // 64, every 10 here comes from a single write, so each one must be listed one by one.
            case 23:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 61; i <= 64; i++) Pcntr.Buf_Index[i] = 10;
                // The singles form small groups such as 30 and 31, 34 and 35, and 38 and 39, with
                // pairs 48 and 49 and 118 and 119. The three-in-a-row groups 125 to 127 and 138 to
                // 140 are also written one index at a time.
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[30] = 10;
                Pcntr.Buf_Index[31] = 10; Pcntr.Buf_Index[34] = 10; Pcntr.Buf_Index[35] = 10;
                Pcntr.Buf_Index[38] = 10; Pcntr.Buf_Index[39] = 10; Pcntr.Buf_Index[44] = 10;
                Pcntr.Buf_Index[48] = 10; Pcntr.Buf_Index[49] = 10; Pcntr.Buf_Index[53] = 10;
                Pcntr.Buf_Index[58] = 10; Pcntr.Buf_Index[67] = 10; Pcntr.Buf_Index[72] = 10;
                Pcntr.Buf_Index[81] = 10; Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[118] = 10;
                Pcntr.Buf_Index[119] = 10; Pcntr.Buf_Index[125] = 10; Pcntr.Buf_Index[126] = 10;
                Pcntr.Buf_Index[127] = 10; Pcntr.Buf_Index[132] = 10; Pcntr.Buf_Index[133] = 10;
                Pcntr.Buf_Index[138] = 10; Pcntr.Buf_Index[139] = 10; Pcntr.Buf_Index[140] = 10;
                Pcntr.Buf_Index[153] = 10; Pcntr.Buf_Index[158] = 10; Pcntr.Buf_Index[163] = 10;
                Pcntr.Buf_Index[172] = 10; Pcntr.Buf_Index[177] = 10; Pcntr.Buf_Index[182] = 10;
                Pcntr.Buf_Index[185] = 10; Pcntr.Buf_Index[186] = 10; Pcntr.Buf_Index[191] = 10;
                Pcntr.Buf_Index[192] = 10; Pcntr.Buf_Index[195] = 10;
                break;

            // Level 24 clears the buffer and then writes only 10s. The runs from 82 to 168 grow
            // and then shrink in length (7, 10, 10, 9, 7, 5, 3), giving a wide shape in the middle
            // of the buffer.
            case 24:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 82; i <= 88; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 93; i <= 102; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 107; i <= 116; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 121; i <= 129; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 136; i <= 142; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 151; i <= 155; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 166; i <= 168; i++) Pcntr.Buf_Index[i] = 10;
                // These singles fill the low end in pairs such as 18 and 19 and 22 and 23. A few
                // high ones, 160, 161, 173, 176, 181, 187 and 190, are spread below the tapering
                // block.
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[1] = 10; Pcntr.Buf_Index[12] = 10;
                Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[18] = 10;
                Pcntr.Buf_Index[19] = 10; Pcntr.Buf_Index[22] = 10; Pcntr.Buf_Index[23] = 10;
                Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[43] = 10; Pcntr.Buf_Index[44] = 10;
                Pcntr.Buf_Index[53] = 10; Pcntr.Buf_Index[54] = 10; Pcntr.Buf_Index[57] = 10;
                Pcntr.Buf_Index[68] = 10; Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[71] = 10;
                Pcntr.Buf_Index[160] = 10; Pcntr.Buf_Index[161] = 10; Pcntr.Buf_Index[173] = 10;
                Pcntr.Buf_Index[176] = 10; Pcntr.Buf_Index[181] = 10; Pcntr.Buf_Index[187] = 10;
                Pcntr.Buf_Index[190] = 10;
                break;

            // Level 25 clears the buffer and then writes only 10s, and the layout is symmetric
            // under i to 195 minus i. For example, 0 to 13 mirrors 182 to 195, 59 to 61 mirrors
            // 134 to 136, and 71 mirrors 124. It sets 48 entries in runs and 20 by single writes,
            // 68 in total.
            case 25:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 13; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 47; i <= 50; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 59; i <= 61; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 64; i <= 66; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 129; i <= 131; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 134; i <= 136; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 145; i <= 148; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 182; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                // Each single here has its mirror in the list. For example, 15 and 180, 56 and
                // 139, 69 and 126, and 82 and 113 all add to 195.
                Pcntr.Buf_Index[15] = 10; Pcntr.Buf_Index[16] = 10; Pcntr.Buf_Index[25] = 10;
                Pcntr.Buf_Index[26] = 10; Pcntr.Buf_Index[56] = 10; Pcntr.Buf_Index[71] = 10;
                Pcntr.Buf_Index[72] = 10; Pcntr.Buf_Index[81] = 10; Pcntr.Buf_Index[82] = 10;
                Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[126] = 10; Pcntr.Buf_Index[113] = 10;
                Pcntr.Buf_Index[114] = 10; Pcntr.Buf_Index[123] = 10; Pcntr.Buf_Index[124] = 10;
                Pcntr.Buf_Index[139] = 10; Pcntr.Buf_Index[169] = 10; Pcntr.Buf_Index[170] = 10;
                Pcntr.Buf_Index[179] = 10; Pcntr.Buf_Index[180] = 10;
                break;

            // Level 26 clears the buffer and then sets every 10 by a single write. The indexes
            // come in adjacent pairs such as 2 and 3, 15 and 16, and 28 and 29. Each pair sits 13
            // past a pair above it, so the pairs form slanted lines when the index steps by 13.
            case 26:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                // For example, 2, 15, 28, 41 and 54 each step by 13, and so do 3, 16, 29, 42 and
                // 55. This is why the list pairs each index with the one after it and repeats the
                // pattern all the way up to 191.
                Pcntr.Buf_Index[2] = 10; Pcntr.Buf_Index[3] = 10; Pcntr.Buf_Index[8] = 10;
                Pcntr.Buf_Index[9] = 10; Pcntr.Buf_Index[10] = 10; Pcntr.Buf_Index[15] = 10;
                Pcntr.Buf_Index[16] = 10; Pcntr.Buf_Index[21] = 10; Pcntr.Buf_Index[22] = 10;
                Pcntr.Buf_Index[28] = 10; Pcntr.Buf_Index[29] = 10; Pcntr.Buf_Index[34] = 10;
                Pcntr.Buf_Index[35] = 10; Pcntr.Buf_Index[41] = 10; Pcntr.Buf_Index[42] = 10;
                Pcntr.Buf_Index[47] = 10; Pcntr.Buf_Index[48] = 10; Pcntr.Buf_Index[54] = 10;
                Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[60] = 10; Pcntr.Buf_Index[61] = 10;
                Pcntr.Buf_Index[67] = 10; Pcntr.Buf_Index[68] = 10; Pcntr.Buf_Index[73] = 10;
                Pcntr.Buf_Index[74] = 10; Pcntr.Buf_Index[80] = 10; Pcntr.Buf_Index[81] = 10;
                Pcntr.Buf_Index[86] = 10; Pcntr.Buf_Index[87] = 10; Pcntr.Buf_Index[93] = 10;
                Pcntr.Buf_Index[94] = 10; Pcntr.Buf_Index[99] = 10; Pcntr.Buf_Index[100] = 10;
                Pcntr.Buf_Index[106] = 10; Pcntr.Buf_Index[107] = 10; Pcntr.Buf_Index[112] = 10;
                Pcntr.Buf_Index[113] = 10; Pcntr.Buf_Index[119] = 10; Pcntr.Buf_Index[120] = 10;
                Pcntr.Buf_Index[125] = 10; Pcntr.Buf_Index[126] = 10; Pcntr.Buf_Index[132] = 10;
                Pcntr.Buf_Index[133] = 10; Pcntr.Buf_Index[138] = 10; Pcntr.Buf_Index[139] = 10;
                Pcntr.Buf_Index[145] = 10; Pcntr.Buf_Index[146] = 10; Pcntr.Buf_Index[151] = 10;
                Pcntr.Buf_Index[152] = 10; Pcntr.Buf_Index[158] = 10; Pcntr.Buf_Index[159] = 10;
                Pcntr.Buf_Index[164] = 10; Pcntr.Buf_Index[165] = 10; Pcntr.Buf_Index[171] = 10;
                Pcntr.Buf_Index[172] = 10; Pcntr.Buf_Index[177] = 10; Pcntr.Buf_Index[178] = 10;
                Pcntr.Buf_Index[184] = 10; Pcntr.Buf_Index[185] = 10; Pcntr.Buf_Index[190] = 10;
                Pcntr.Buf_Index[191] = 10;
                break;

            // Level 27 clears the buffer and then writes only 10s. Wide runs at 0 to 14 and 178 to
            // 195 set both ends, and runs at 70 to 80 and 112 to 122 set two long bands in the
            // middle.
            case 27:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 14; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 24; i <= 28; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 38; i <= 42; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 52; i <= 54; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 70; i <= 80; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 112; i <= 122; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 150; i <= 152; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 164; i <= 168; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 178; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                // These singles add edges around the runs, such as 19, 33 and 47, which step by
                // 14. The pairs 66 and 67 and 136 and 137 also step by 70.
                Pcntr.Buf_Index[19] = 10; Pcntr.Buf_Index[33] = 10; Pcntr.Buf_Index[47] = 10;
                Pcntr.Buf_Index[56] = 10; Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[66] = 10;
                Pcntr.Buf_Index[67] = 10; Pcntr.Buf_Index[126] = 10; Pcntr.Buf_Index[131] = 10;
                Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[137] = 10; Pcntr.Buf_Index[140] = 10;
                Pcntr.Buf_Index[145] = 10; Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[159] = 10;
                Pcntr.Buf_Index[173] = 10;
                break;

            // Level 28 clears the buffer and then writes only 10s, and the layout is symmetric
            // under i to 195 minus i. For example, 14 to 16 mirrors 179 to 181, 44 to 46 mirrors
            // 149 to 151, and single 84 mirrors 111.
            case 28:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 14; i <= 16; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 25; i <= 27; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 29; i <= 31; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 38; i <= 40; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 44; i <= 46; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 51; i <= 53; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 59; i <= 61; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 64; i <= 66; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 129; i <= 131; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 134; i <= 136; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 142; i <= 144; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 149; i <= 151; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 155; i <= 157; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 164; i <= 166; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 168; i <= 170; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 179; i <= 181; i++) Pcntr.Buf_Index[i] = 10;
                // The six middle singles, 84, 90, 91, 97, 98 and 104, together with 105 and 111,
                // form the central group. Their mirror pairs all add to 195: 84 and 111, 90 and
                // 105, 91 and 104, and 97 and 98.
                Pcntr.Buf_Index[6] = 10; Pcntr.Buf_Index[7] = 10; Pcntr.Buf_Index[84] = 10;
                Pcntr.Buf_Index[98] = 10; Pcntr.Buf_Index[90] = 10; Pcntr.Buf_Index[91] = 10;
                Pcntr.Buf_Index[97] = 10; Pcntr.Buf_Index[104] = 10; Pcntr.Buf_Index[105] = 10;
                Pcntr.Buf_Index[111] = 10; Pcntr.Buf_Index[188] = 10; Pcntr.Buf_Index[189] = 10;
                break;

            // Level 29 clears the buffer and then writes only 10s, and the layout is symmetric
            // under i to 195 minus i. For example, 31 to 38 mirrors 157 to 164, and 96 to 99
            // mirrors itself. Runs give 40 entries and eight singles give 8 more, 48 in all.
            case 29:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 31; i <= 38; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 46; i <= 51; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 61; i <= 64; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 96; i <= 99; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 131; i <= 134; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 144; i <= 149; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 157; i <= 164; i++) Pcntr.Buf_Index[i] = 10;
                // The eight singles pair off under the mirror: 76 with 119, 77 with 118, 84 with
                // 111, and 85 with 110.
                Pcntr.Buf_Index[76] = 10; Pcntr.Buf_Index[77] = 10; Pcntr.Buf_Index[84] = 10;
                Pcntr.Buf_Index[85] = 10; Pcntr.Buf_Index[110] = 10; Pcntr.Buf_Index[111] = 10;
                Pcntr.Buf_Index[118] = 10; Pcntr.Buf_Index[119] = 10;
                break;

            // Level 30 clears the buffer and then writes only 10s. The two short runs are at 97 to
            // 100 and 109 to 111. The remaining 10s are all single writes scattered across the
            // whole range.
            case 30:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 97; i <= 100; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 109; i <= 111; i++) Pcntr.Buf_Index[i] = 10;
                // This long list starts with the shared values 0, 1, 12, 13, 14 and 27 and then
                // lays out many small pairs such as 20 and 21, 48 and 49, and 62 and 63. Any one
                // can be removed or added without affecting the others, since all writes set 10
                // after the clearing loop.
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[1] = 10; Pcntr.Buf_Index[6] = 10;
                Pcntr.Buf_Index[7] = 10; Pcntr.Buf_Index[12] = 10; Pcntr.Buf_Index[13] = 10;
                Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[20] = 10; Pcntr.Buf_Index[21] = 10;
                Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[30] = 10; Pcntr.Buf_Index[34] = 10;
                Pcntr.Buf_Index[35] = 10; Pcntr.Buf_Index[39] = 10; Pcntr.Buf_Index[43] = 10;
                Pcntr.Buf_Index[44] = 10; Pcntr.Buf_Index[48] = 10; Pcntr.Buf_Index[49] = 10;
                Pcntr.Buf_Index[53] = 10; Pcntr.Buf_Index[54] = 10; Pcntr.Buf_Index[57] = 10;
                Pcntr.Buf_Index[58] = 10; Pcntr.Buf_Index[62] = 10; Pcntr.Buf_Index[63] = 10;
                Pcntr.Buf_Index[67] = 10; Pcntr.Buf_Index[68] = 10; Pcntr.Buf_Index[72] = 10;
                Pcntr.Buf_Index[81] = 10; Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[86] = 10;
                Pcntr.Buf_Index[95] = 10; Pcntr.Buf_Index[113] = 10; Pcntr.Buf_Index[114] = 10;
                Pcntr.Buf_Index[123] = 10; Pcntr.Buf_Index[124] = 10; Pcntr.Buf_Index[132] = 10;
                Pcntr.Buf_Index[133] = 10; Pcntr.Buf_Index[141] = 10; Pcntr.Buf_Index[145] = 10;
                Pcntr.Buf_Index[148] = 10; Pcntr.Buf_Index[152] = 10; Pcntr.Buf_Index[154] = 10;
                Pcntr.Buf_Index[155] = 10; Pcntr.Buf_Index[158] = 10; Pcntr.Buf_Index[163] = 10;
                Pcntr.Buf_Index[166] = 10; Pcntr.Buf_Index[167] = 10; Pcntr.Buf_Index[169] = 10;
                Pcntr.Buf_Index[172] = 10; Pcntr.Buf_Index[177] = 10; Pcntr.Buf_Index[180] = 10;
                Pcntr.Buf_Index[186] = 10; Pcntr.Buf_Index[191] = 10;
                break;
                
            // Level 31 clears the buffer and then writes only 10s. It uses four short runs (32 to
            // 34, 64 to 67, 158 to 160, 134 to 137), with the rest as single writes. The order in
            // which they appear does not affect the result.
            case 31:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 32; i <= 34; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 64; i <= 67; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 158; i <= 160; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 134; i <= 137; i++) Pcntr.Buf_Index[i] = 10;
                // These singles are spread across the range with few adjacent pairs. Exceptions
                // are 17 and 18, 53 and 54, 111 and 112, 151 and 152, and 171 and 172.
                Pcntr.Buf_Index[17] = 10; Pcntr.Buf_Index[18] = 10; Pcntr.Buf_Index[30] = 10;
                Pcntr.Buf_Index[41] = 10; Pcntr.Buf_Index[44] = 10; Pcntr.Buf_Index[49] = 10;
                Pcntr.Buf_Index[53] = 10; Pcntr.Buf_Index[54] = 10; Pcntr.Buf_Index[57] = 10;
                Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[87] = 10; Pcntr.Buf_Index[97] = 10;
                Pcntr.Buf_Index[101] = 10; Pcntr.Buf_Index[111] = 10; Pcntr.Buf_Index[112] = 10;
                Pcntr.Buf_Index[127] = 10; Pcntr.Buf_Index[142] = 10; Pcntr.Buf_Index[147] = 10;
                Pcntr.Buf_Index[151] = 10; Pcntr.Buf_Index[152] = 10; Pcntr.Buf_Index[156] = 10;
                Pcntr.Buf_Index[167] = 10; Pcntr.Buf_Index[171] = 10; Pcntr.Buf_Index[172] = 10;
                break;

            // Level 32 clears the buffer and then sets every 10 by a single write. The list starts
            // with the shared values 0, 1, 12, 13, 14, 15, 26 and 27, then places many adjacent
            // pairs through the middle, such as 86 and 87 and 94 and 95.
            case 32:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[1] = 10; Pcntr.Buf_Index[12] = 10;
                Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[15] = 10;
                Pcntr.Buf_Index[26] = 10; Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[31] = 10;
                Pcntr.Buf_Index[38] = 10; Pcntr.Buf_Index[62] = 10; Pcntr.Buf_Index[63] = 10;
                Pcntr.Buf_Index[75] = 10; Pcntr.Buf_Index[78] = 10; Pcntr.Buf_Index[89] = 10;
                // Indexes 86, 87, 94 and 95 are placed here between 98 on the same line and 100
                // and 101 on the next. The listing order is not sorted, but that has no effect
                // because all writes are 10.
                Pcntr.Buf_Index[92] = 10; Pcntr.Buf_Index[98] = 10; Pcntr.Buf_Index[86] = 10;
                Pcntr.Buf_Index[87] = 10; Pcntr.Buf_Index[94] = 10; Pcntr.Buf_Index[95] = 10;
                Pcntr.Buf_Index[100] = 10; Pcntr.Buf_Index[101] = 10; Pcntr.Buf_Index[108] = 10;
                Pcntr.Buf_Index[109] = 10; Pcntr.Buf_Index[103] = 10; Pcntr.Buf_Index[106] = 10;
                Pcntr.Buf_Index[111] = 10; Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[117] = 10;
                Pcntr.Buf_Index[120] = 10; Pcntr.Buf_Index[125] = 10; Pcntr.Buf_Index[126] = 10;
                Pcntr.Buf_Index[132] = 10; Pcntr.Buf_Index[133] = 10; Pcntr.Buf_Index[139] = 10;
                Pcntr.Buf_Index[140] = 10; Pcntr.Buf_Index[153] = 10; Pcntr.Buf_Index[154] = 10;
                Pcntr.Buf_Index[157] = 10; Pcntr.Buf_Index[164] = 10; Pcntr.Buf_Index[167] = 10;
                Pcntr.Buf_Index[168] = 10; Pcntr.Buf_Index[181] = 10; Pcntr.Buf_Index[182] = 10;
                Pcntr.Buf_Index[195] = 10;
                break;

            // Level 33 clears the buffer and then sets every 10 by a single write. The pairs 30
            // and 31, 38 and 39, 43 and 44, and 53 and 54 mirror 164 and 165, 156 and 157, 151 and
            // 152, and 141 and 142 only in part, so the layout is not symmetric.
            case 33:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index[31] = 10; Pcntr.Buf_Index[30] = 10; Pcntr.Buf_Index[38] = 10;
                Pcntr.Buf_Index[39] = 10; Pcntr.Buf_Index[43] = 10; Pcntr.Buf_Index[44] = 10;
                Pcntr.Buf_Index[47] = 10; Pcntr.Buf_Index[50] = 10; Pcntr.Buf_Index[53] = 10;
                Pcntr.Buf_Index[54] = 10; Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[64] = 10;
                Pcntr.Buf_Index[74] = 10; Pcntr.Buf_Index[75] = 10; Pcntr.Buf_Index[78] = 10;
                Pcntr.Buf_Index[79] = 10; Pcntr.Buf_Index[98] = 10; Pcntr.Buf_Index[111] = 10;
                Pcntr.Buf_Index[130] = 10; Pcntr.Buf_Index[131] = 10; Pcntr.Buf_Index[134] = 10;
                Pcntr.Buf_Index[135] = 10; Pcntr.Buf_Index[145] = 10; Pcntr.Buf_Index[148] = 10;
                Pcntr.Buf_Index[155] = 10; Pcntr.Buf_Index[156] = 10; Pcntr.Buf_Index[159] = 10;
                Pcntr.Buf_Index[162] = 10; Pcntr.Buf_Index[165] = 10; Pcntr.Buf_Index[166] = 10;
                Pcntr.Buf_Index[170] = 10; Pcntr.Buf_Index[171] = 10; Pcntr.Buf_Index[178] = 10;
                Pcntr.Buf_Index[179] = 10;
                break;

            // Level 34 clears the buffer and then sets every 10 by a single write, for 30 entries
            // in total. Adjacent pairs such as 70 and 71, 82 and 83, and 112 and 113 sit among
            // single scattered values.
            case 34:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index[3] = 10; Pcntr.Buf_Index[10] = 10; Pcntr.Buf_Index[14] = 10;
                Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[47] = 10;
                Pcntr.Buf_Index[50] = 10; Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[70] = 10;
                Pcntr.Buf_Index[71] = 10; Pcntr.Buf_Index[75] = 10; Pcntr.Buf_Index[78] = 10;
                Pcntr.Buf_Index[82] = 10; Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[112] = 10;
                Pcntr.Buf_Index[113] = 10; Pcntr.Buf_Index[124] = 10; Pcntr.Buf_Index[125] = 10;
                Pcntr.Buf_Index[132] = 10; Pcntr.Buf_Index[133] = 10; Pcntr.Buf_Index[140] = 10;
                Pcntr.Buf_Index[145] = 10; Pcntr.Buf_Index[148] = 10; Pcntr.Buf_Index[153] = 10;
                Pcntr.Buf_Index[159] = 10; Pcntr.Buf_Index[162] = 10; Pcntr.Buf_Index[168] = 10;
                Pcntr.Buf_Index[181] = 10; Pcntr.Buf_Index[185] = 10; Pcntr.Buf_Index[192] = 10;
                break;

            // Level 35 clears the buffer and then writes only 10s. Two six-long runs, 32 to 37 and
            // 172 to 177, frame a set of 17 single writes between them.
            case 35:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 32; i <= 37; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 172; i <= 177; i++) Pcntr.Buf_Index[i] = 10;
                // Each of these singles is set alone, with no adjacent neighbour in the list,
                // except 135 and 138, which are three apart. So changing one affects only that
                // index.
                Pcntr.Buf_Index[45] = 10; Pcntr.Buf_Index[52] = 10; Pcntr.Buf_Index[60] = 10;
                Pcntr.Buf_Index[71] = 10; Pcntr.Buf_Index[75] = 10; Pcntr.Buf_Index[82] = 10;
                Pcntr.Buf_Index[90] = 10; Pcntr.Buf_Index[99] = 10; Pcntr.Buf_Index[105] = 10;
                Pcntr.Buf_Index[110] = 10; Pcntr.Buf_Index[120] = 10; Pcntr.Buf_Index[127] = 10;
                Pcntr.Buf_Index[135] = 10; Pcntr.Buf_Index[138] = 10; Pcntr.Buf_Index[150] = 10;
                Pcntr.Buf_Index[156] = 10; Pcntr.Buf_Index[165] = 10;
                break;

            // Level 36 clears the buffer and then writes only 10s. The four-long runs 5 to 8 and
            // 103 to 106 are the only loops; the rest are singles and pairs such as 59 and 60 and
            // 65 and 66.
            case 36:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 5; i <= 8; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 103; i <= 106; i++) Pcntr.Buf_Index[i] = 10;
                // Index 30 is listed between 16 and 25 and index 39 after 26. The order has no
                // effect on the result because every write here sets 10.
                Pcntr.Buf_Index[15] = 10; Pcntr.Buf_Index[16] = 10; Pcntr.Buf_Index[30] = 10;
                Pcntr.Buf_Index[25] = 10; Pcntr.Buf_Index[26] = 10; Pcntr.Buf_Index[39] = 10;
                Pcntr.Buf_Index[59] = 10; Pcntr.Buf_Index[60] = 10; Pcntr.Buf_Index[65] = 10;
                Pcntr.Buf_Index[66] = 10; Pcntr.Buf_Index[74] = 10; Pcntr.Buf_Index[79] = 10;
                Pcntr.Buf_Index[118] = 10; Pcntr.Buf_Index[119] = 10; Pcntr.Buf_Index[127] = 10;
                Pcntr.Buf_Index[128] = 10; Pcntr.Buf_Index[137] = 10; Pcntr.Buf_Index[138] = 10;
                Pcntr.Buf_Index[142] = 10; Pcntr.Buf_Index[151] = 10; Pcntr.Buf_Index[157] = 10;
                Pcntr.Buf_Index[160] = 10; Pcntr.Buf_Index[161] = 10; Pcntr.Buf_Index[164] = 10;
                Pcntr.Buf_Index[172] = 10; Pcntr.Buf_Index[173] = 10; Pcntr.Buf_Index[176] = 10;
                Pcntr.Buf_Index[177] = 10;
                break;

            // Level 37 clears the buffer and then writes only 10s. Runs at both ends of the low
            // range (0 to 3, 10 to 13) and a wide lower block (137 to 183 in six runs) make up
            // most of the 10s.
            case 37:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 3; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 10; i <= 13; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 54; i <= 58; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 67; i <= 71; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 82; i <= 84; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 126; i <= 128; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 137; i <= 142; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 151; i <= 156; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 165; i <= 171; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 178; i <= 183; i++) Pcntr.Buf_Index[i] = 10;
                // Singles add small features between the runs, such as 42 and 43, 47 and 50, and
                // 118 and 119. The pair 194 and 195 closes off the top.
                Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[42] = 10;
                Pcntr.Buf_Index[43] = 10; Pcntr.Buf_Index[47] = 10; Pcntr.Buf_Index[50] = 10;
                Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[64] = 10; Pcntr.Buf_Index[97] = 10;
                Pcntr.Buf_Index[113] = 10; Pcntr.Buf_Index[118] = 10; Pcntr.Buf_Index[119] = 10;
                Pcntr.Buf_Index[124] = 10; Pcntr.Buf_Index[131] = 10; Pcntr.Buf_Index[134] = 10;
                Pcntr.Buf_Index[194] = 10; Pcntr.Buf_Index[195] = 10;
                break;
                
            // Level 38 clears the buffer and then sets every 10 by a single write. Three-in-a-row
            // groups such as 30 to 32, 37 to 39, 115 to 117 and 120 to 122 are written out as
            // singles rather than loops.
            case 38:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index[30] = 10; Pcntr.Buf_Index[31] = 10; Pcntr.Buf_Index[32] = 10;
                Pcntr.Buf_Index[37] = 10; Pcntr.Buf_Index[38] = 10; Pcntr.Buf_Index[39] = 10;
                Pcntr.Buf_Index[115] = 10; Pcntr.Buf_Index[116] = 10; Pcntr.Buf_Index[117] = 10;
                Pcntr.Buf_Index[120] = 10; Pcntr.Buf_Index[121] = 10; Pcntr.Buf_Index[122] = 10;
                Pcntr.Buf_Index[180] = 10; Pcntr.Buf_Index[181] = 10; Pcntr.Buf_Index[182] = 10;
                Pcntr.Buf_Index[183] = 10; Pcntr.Buf_Index[184] = 10; Pcntr.Buf_Index[193] = 10;
                Pcntr.Buf_Index[194] = 10; Pcntr.Buf_Index[195] = 10;
                // These singles are on a later line than the group writes above them. This has no
                // effect on the result, since every write here sets 10 after the buffer was
                // cleared.
                Pcntr.Buf_Index[44] = 10; Pcntr.Buf_Index[53] = 10; Pcntr.Buf_Index[58] = 10;
                Pcntr.Buf_Index[67] = 10; Pcntr.Buf_Index[72] = 10; Pcntr.Buf_Index[76] = 10;
                Pcntr.Buf_Index[77] = 10; Pcntr.Buf_Index[81] = 10; Pcntr.Buf_Index[131] = 10;
                Pcntr.Buf_Index[134] = 10; Pcntr.Buf_Index[145] = 10; Pcntr.Buf_Index[148] = 10;
                Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[159] = 10; Pcntr.Buf_Index[162] = 10;
                Pcntr.Buf_Index[167] = 10; Pcntr.Buf_Index[168] = 10; Pcntr.Buf_Index[169] = 10;
                break;

            // Level 39 clears the buffer and then writes only 10s. Seven three-long runs are
            // spread across the range, and the singles link them into vertical pairs 14 apart,
            // such as 14 and 28, 23 and 37, and 59 and 73.
            case 39:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 2; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 9; i <= 11; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 45; i <= 47; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 90; i <= 92; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 126; i <= 128; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 135; i <= 137; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 171; i <= 173; i++) Pcntr.Buf_Index[i] = 10;
                // Each pair here steps by 14: 14 and 28, 23 and 37, 59 and 73, 68 and 82, 104 and
                // 118, 140 and 154, 149 and 163. Indexes 54, 55, 180, 181, 185, 194 and 195 are
                // set alone.
                Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[28] = 10; Pcntr.Buf_Index[23] = 10;
                Pcntr.Buf_Index[37] = 10; Pcntr.Buf_Index[59] = 10; Pcntr.Buf_Index[73] = 10;
                Pcntr.Buf_Index[68] = 10; Pcntr.Buf_Index[82] = 10; Pcntr.Buf_Index[54] = 10;
                Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[104] = 10; Pcntr.Buf_Index[118] = 10;
                Pcntr.Buf_Index[140] = 10; Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[149] = 10;
                Pcntr.Buf_Index[163] = 10; Pcntr.Buf_Index[185] = 10; Pcntr.Buf_Index[180] = 10;
                Pcntr.Buf_Index[181] = 10; Pcntr.Buf_Index[194] = 10; Pcntr.Buf_Index[195] = 10;
                break;

            // Level 40 clears the buffer and then writes only 10s. Runs at the low end (0 to 2, 11
            // to 16, 25 to 27) and at the high end (142 to 195 in six runs) set the outer entries,
            // and the singles fill the middle.
            case 40:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 2; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 11; i <= 16; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 25; i <= 27; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 142; i <= 144; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 149; i <= 151; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 154; i <= 156; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 165; i <= 170; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 179; i <= 184; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 193; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                // These singles are spaced out through the middle range. Few of them are adjacent;
                // exceptions are 34 and 35 and 174 and 175.
                Pcntr.Buf_Index[29] = 10; Pcntr.Buf_Index[34] = 10; Pcntr.Buf_Index[35] = 10;
                Pcntr.Buf_Index[40] = 10; Pcntr.Buf_Index[43] = 10; Pcntr.Buf_Index[47] = 10;
                Pcntr.Buf_Index[50] = 10; Pcntr.Buf_Index[54] = 10; Pcntr.Buf_Index[58] = 10;
                Pcntr.Buf_Index[60] = 10; Pcntr.Buf_Index[65] = 10; Pcntr.Buf_Index[67] = 10;
                Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[73] = 10; Pcntr.Buf_Index[80] = 10;
                Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[86] = 10; Pcntr.Buf_Index[95] = 10;
                Pcntr.Buf_Index[99] = 10; Pcntr.Buf_Index[110] = 10; Pcntr.Buf_Index[113] = 10;
                Pcntr.Buf_Index[124] = 10; Pcntr.Buf_Index[128] = 10; Pcntr.Buf_Index[137] = 10;
                Pcntr.Buf_Index[159] = 10; Pcntr.Buf_Index[162] = 10; Pcntr.Buf_Index[174] = 10;
                Pcntr.Buf_Index[175] = 10;
                break;
                
            // Level 41 clears the buffer and then writes only 10s. A four-long run at 12 to 15 and
            // the middle runs 84 to 86, 95 to 99, 110 to 113 and 124 to 127 set the solid areas,
            // and singles add the rest.
            case 41:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 12; i <= 15; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 84; i <= 86; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 95; i <= 99; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 110; i <= 113; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 124; i <= 127; i++) Pcntr.Buf_Index[i] = 10;
                // The singles from 26 to 54 step by 3 or 4 in small pairs, such as 32 and 33, 36
                // and 37, 43 and 44, and 48 and 49. Near the top, pairs like 170 and 171, 174 and
                // 175, and 178 and 179 repeat the same spacing.
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[1] = 10; Pcntr.Buf_Index[26] = 10;
                Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[29] = 10; Pcntr.Buf_Index[32] = 10;
                Pcntr.Buf_Index[33] = 10; Pcntr.Buf_Index[36] = 10; Pcntr.Buf_Index[37] = 10;
                Pcntr.Buf_Index[40] = 10; Pcntr.Buf_Index[43] = 10; Pcntr.Buf_Index[44] = 10;
                Pcntr.Buf_Index[46] = 10; Pcntr.Buf_Index[48] = 10; Pcntr.Buf_Index[49] = 10;
                Pcntr.Buf_Index[51] = 10; Pcntr.Buf_Index[53] = 10; Pcntr.Buf_Index[54] = 10;
                Pcntr.Buf_Index[104] = 10; Pcntr.Buf_Index[105] = 10; Pcntr.Buf_Index[138] = 10;
                Pcntr.Buf_Index[139] = 10; Pcntr.Buf_Index[146] = 10; Pcntr.Buf_Index[147] = 10;
                Pcntr.Buf_Index[159] = 10; Pcntr.Buf_Index[162] = 10; Pcntr.Buf_Index[170] = 10;
                Pcntr.Buf_Index[171] = 10; Pcntr.Buf_Index[174] = 10; Pcntr.Buf_Index[175] = 10;
                Pcntr.Buf_Index[178] = 10; Pcntr.Buf_Index[179] = 10; Pcntr.Buf_Index[184] = 10;
                Pcntr.Buf_Index[185] = 10; Pcntr.Buf_Index[192] = 10; Pcntr.Buf_Index[193] = 10;
                break;

            // Level 42 clears the buffer and then writes only 10s. The two five-long runs 99 to
            // 103 and 106 to 110 leave 104 and 105 at 0 between them.
            case 42:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 99; i <= 103; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 106; i <= 110; i++) Pcntr.Buf_Index[i] = 10;
                // These singles include mirrored pairs such as 1 and 194, 2 and 193, and 11 and
                // 184, but not every entry has its partner. So the layout is not fully symmetric.
                Pcntr.Buf_Index[1] = 10; Pcntr.Buf_Index[2] = 10; Pcntr.Buf_Index[11] = 10;
                Pcntr.Buf_Index[12] = 10; Pcntr.Buf_Index[17] = 10; Pcntr.Buf_Index[24] = 10;
                Pcntr.Buf_Index[31] = 10; Pcntr.Buf_Index[38] = 10; Pcntr.Buf_Index[46] = 10;
                Pcntr.Buf_Index[51] = 10; Pcntr.Buf_Index[60] = 10; Pcntr.Buf_Index[62] = 10;
                Pcntr.Buf_Index[63] = 10; Pcntr.Buf_Index[65] = 10; Pcntr.Buf_Index[74] = 10;
                Pcntr.Buf_Index[75] = 10; Pcntr.Buf_Index[78] = 10; Pcntr.Buf_Index[79] = 10;
                Pcntr.Buf_Index[89] = 10; Pcntr.Buf_Index[92] = 10; Pcntr.Buf_Index[117] = 10;
                Pcntr.Buf_Index[120] = 10; Pcntr.Buf_Index[130] = 10; Pcntr.Buf_Index[132] = 10;
                Pcntr.Buf_Index[133] = 10; Pcntr.Buf_Index[135] = 10; Pcntr.Buf_Index[144] = 10;
                Pcntr.Buf_Index[149] = 10; Pcntr.Buf_Index[157] = 10; Pcntr.Buf_Index[158] = 10;
                Pcntr.Buf_Index[163] = 10; Pcntr.Buf_Index[164] = 10; Pcntr.Buf_Index[171] = 10;
                Pcntr.Buf_Index[178] = 10; Pcntr.Buf_Index[183] = 10; Pcntr.Buf_Index[184] = 10;
                Pcntr.Buf_Index[193] = 10; Pcntr.Buf_Index[194] = 10;
                break;
                
            // Level 43 clears the buffer and then writes only 10s. Four runs from 152 to 195 fill
            // most of the high end, and the singles add spaced entries in the low and middle
            // ranges.
            case 43:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 152; i <= 156; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 165; i <= 171; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 178; i <= 186; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 191; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                // The singles from 15 to 82 come in small pairs or spaced groups such as 15 and
                // 16, 20 and 21, 71 and 72, and 81 and 82. The group 139 to 141 is written one by
                // one.
                Pcntr.Buf_Index[15] = 10; Pcntr.Buf_Index[16] = 10; Pcntr.Buf_Index[20] = 10;
                Pcntr.Buf_Index[21] = 10; Pcntr.Buf_Index[25] = 10; Pcntr.Buf_Index[26] = 10;
                Pcntr.Buf_Index[30] = 10; Pcntr.Buf_Index[33] = 10; Pcntr.Buf_Index[36] = 10;
                Pcntr.Buf_Index[39] = 10; Pcntr.Buf_Index[44] = 10; Pcntr.Buf_Index[46] = 10;
                Pcntr.Buf_Index[51] = 10; Pcntr.Buf_Index[53] = 10; Pcntr.Buf_Index[58] = 10;
                Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[64] = 10; Pcntr.Buf_Index[67] = 10;
                Pcntr.Buf_Index[71] = 10; Pcntr.Buf_Index[72] = 10; Pcntr.Buf_Index[76] = 10;
                Pcntr.Buf_Index[77] = 10; Pcntr.Buf_Index[81] = 10; Pcntr.Buf_Index[82] = 10;
                Pcntr.Buf_Index[126] = 10; Pcntr.Buf_Index[132] = 10; Pcntr.Buf_Index[133] = 10;
                Pcntr.Buf_Index[139] = 10; Pcntr.Buf_Index[140] = 10; Pcntr.Buf_Index[141] = 10;
                Pcntr.Buf_Index[146] = 10; Pcntr.Buf_Index[147] = 10;
                break;
                
            // Level 44 clears the buffer and then writes only 10s, and the layout is symmetric
            // under i to 195 minus i. For example, 18 to 23 mirrors 172 to 177, and single 31
            // mirrors 164, 45 mirrors 150, and 89 mirrors 106.
            case 44:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 18; i <= 23; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 172; i <= 177; i++) Pcntr.Buf_Index[i] = 10;
                // Every single in this list has its mirror partner also listed. For example, 57
                // and 138, 68 and 127, and 83 and 112, each adding to 195.
                Pcntr.Buf_Index[31] = 10; Pcntr.Buf_Index[32] = 10; Pcntr.Buf_Index[37] = 10;
                Pcntr.Buf_Index[38] = 10; Pcntr.Buf_Index[44] = 10; Pcntr.Buf_Index[45] = 10;
                Pcntr.Buf_Index[47] = 10; Pcntr.Buf_Index[50] = 10; Pcntr.Buf_Index[52] = 10;
                Pcntr.Buf_Index[53] = 10; Pcntr.Buf_Index[57] = 10; Pcntr.Buf_Index[58] = 10;
                Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[64] = 10; Pcntr.Buf_Index[67] = 10;
                Pcntr.Buf_Index[68] = 10; Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[71] = 10;
                Pcntr.Buf_Index[75] = 10; Pcntr.Buf_Index[78] = 10; Pcntr.Buf_Index[82] = 10;
                Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[89] = 10; Pcntr.Buf_Index[92] = 10;
                Pcntr.Buf_Index[103] = 10; Pcntr.Buf_Index[106] = 10; Pcntr.Buf_Index[112] = 10;
                Pcntr.Buf_Index[113] = 10; Pcntr.Buf_Index[117] = 10; Pcntr.Buf_Index[120] = 10;
                Pcntr.Buf_Index[124] = 10; Pcntr.Buf_Index[125] = 10; Pcntr.Buf_Index[127] = 10;
                Pcntr.Buf_Index[128] = 10; Pcntr.Buf_Index[131] = 10; Pcntr.Buf_Index[134] = 10;
                Pcntr.Buf_Index[137] = 10; Pcntr.Buf_Index[138] = 10; Pcntr.Buf_Index[142] = 10;
                Pcntr.Buf_Index[143] = 10; Pcntr.Buf_Index[145] = 10; Pcntr.Buf_Index[148] = 10;
                Pcntr.Buf_Index[150] = 10; Pcntr.Buf_Index[151] = 10; Pcntr.Buf_Index[157] = 10;
                Pcntr.Buf_Index[158] = 10; Pcntr.Buf_Index[163] = 10; Pcntr.Buf_Index[164] = 10;
                break;
                
            case 45:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 64; i <= 67; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 157; i <= 161; i++) Pcntr.Buf_Index[i] = 10;
                // Most singles here come in adjacent pairs, such as 55 and 56, 69 and 70, 83 and
                // 84, 97 and 98, and 111 and 112, each stepping by 14. This gives a narrow stack
                // of 10s near the low edge of each group of indexes.
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[1] = 10; Pcntr.Buf_Index[12] = 10;
                Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[27] = 10;
                Pcntr.Buf_Index[28] = 10; Pcntr.Buf_Index[41] = 10; Pcntr.Buf_Index[42] = 10;
                Pcntr.Buf_Index[31] = 10; Pcntr.Buf_Index[32] = 10; Pcntr.Buf_Index[44] = 10;
                Pcntr.Buf_Index[47] = 10; Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[56] = 10;
                Pcntr.Buf_Index[58] = 10; Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[69] = 10;
                Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[72] = 10; Pcntr.Buf_Index[75] = 10;
                Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[87] = 10;
                Pcntr.Buf_Index[88] = 10; Pcntr.Buf_Index[97] = 10; Pcntr.Buf_Index[98] = 10;
                Pcntr.Buf_Index[108] = 10; Pcntr.Buf_Index[109] = 10; Pcntr.Buf_Index[111] = 10;
                Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[121] = 10; Pcntr.Buf_Index[122] = 10;
                Pcntr.Buf_Index[125] = 10; Pcntr.Buf_Index[126] = 10; Pcntr.Buf_Index[134] = 10;
                Pcntr.Buf_Index[135] = 10; Pcntr.Buf_Index[139] = 10; Pcntr.Buf_Index[140] = 10;
                Pcntr.Buf_Index[142] = 10; Pcntr.Buf_Index[143] = 10; Pcntr.Buf_Index[147] = 10;
                Pcntr.Buf_Index[148] = 10; Pcntr.Buf_Index[153] = 10; Pcntr.Buf_Index[154] = 10;
                Pcntr.Buf_Index[157] = 10; Pcntr.Buf_Index[158] = 10; Pcntr.Buf_Index[159] = 10;
                Pcntr.Buf_Index[160] = 10; Pcntr.Buf_Index[161] = 10; Pcntr.Buf_Index[167] = 10;
                Pcntr.Buf_Index[168] = 10; Pcntr.Buf_Index[181] = 10; Pcntr.Buf_Index[182] = 10;
                Pcntr.Buf_Index[183] = 10; Pcntr.Buf_Index[194] = 10; Pcntr.Buf_Index[195] = 10;
                break;

            // Level 46 clears the buffer and then writes only 10s, and the layout is symmetric
            // under i to 195 minus i. For example, 84 to 87 mirrors 108 to 111, 94 to 101 mirrors
            // itself, and 4 mirrors 191.
            case 46:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 84; i <= 87; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 94; i <= 101; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 108; i <= 111; i++) Pcntr.Buf_Index[i] = 10;
                // The singles pair off under the mirror: 4 with 191, 18 with 177, 32 with 163, and
                // 51 with 144.
                Pcntr.Buf_Index[4] = 10; Pcntr.Buf_Index[5] = 10; Pcntr.Buf_Index[8] = 10;
                Pcntr.Buf_Index[9] = 10; Pcntr.Buf_Index[18] = 10; Pcntr.Buf_Index[19] = 10;
                Pcntr.Buf_Index[22] = 10; Pcntr.Buf_Index[23] = 10; Pcntr.Buf_Index[32] = 10;
                Pcntr.Buf_Index[37] = 10; Pcntr.Buf_Index[46] = 10; Pcntr.Buf_Index[51] = 10;
                Pcntr.Buf_Index[144] = 10; Pcntr.Buf_Index[149] = 10; Pcntr.Buf_Index[158] = 10;
                Pcntr.Buf_Index[163] = 10; Pcntr.Buf_Index[172] = 10; Pcntr.Buf_Index[173] = 10;
                Pcntr.Buf_Index[176] = 10; Pcntr.Buf_Index[177] = 10; Pcntr.Buf_Index[186] = 10;
                Pcntr.Buf_Index[187] = 10; Pcntr.Buf_Index[190] = 10; Pcntr.Buf_Index[191] = 10;
                break;
                
            // Level 47 clears the buffer and then writes only 10s: runs of 11, 4 and 8 plus eight
            // singles, 31 entries in all. The singles 66, 80, 94 and 108 step by 14 from the end
            // of run 42 to 52, and 115, 122, 129 and 136 step by 7.
            case 47:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 42; i <= 52; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 101; i <= 104; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 143; i <= 150; i++) Pcntr.Buf_Index[i] = 10;
                Pcntr.Buf_Index[66] = 10; Pcntr.Buf_Index[80] = 10; Pcntr.Buf_Index[94] = 10;
                Pcntr.Buf_Index[108] = 10; Pcntr.Buf_Index[115] = 10; Pcntr.Buf_Index[122] = 10;
                Pcntr.Buf_Index[129] = 10; Pcntr.Buf_Index[136] = 10;
                break;

            // Level 48 clears the buffer and then sets every 10 by a single write. Pairs such as 6
            // and 7, 20 and 21, 34 and 35 step by 14, and the singles 59, 66, 73, 80, 87, 94, 101
            // and 108 step by 7.
            case 48:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[6] = 10; Pcntr.Buf_Index[7] = 10;
                Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[20] = 10;
                Pcntr.Buf_Index[21] = 10; Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[28] = 10;
                Pcntr.Buf_Index[34] = 10; Pcntr.Buf_Index[35] = 10; Pcntr.Buf_Index[41] = 10;
                Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[48] = 10; Pcntr.Buf_Index[49] = 10;
                Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[59] = 10; Pcntr.Buf_Index[66] = 10;
                Pcntr.Buf_Index[73] = 10; Pcntr.Buf_Index[80] = 10; Pcntr.Buf_Index[87] = 10;
                Pcntr.Buf_Index[94] = 10; Pcntr.Buf_Index[101] = 10; Pcntr.Buf_Index[108] = 10;
                Pcntr.Buf_Index[118] = 10; Pcntr.Buf_Index[119] = 10; Pcntr.Buf_Index[132] = 10;
                Pcntr.Buf_Index[133] = 10; Pcntr.Buf_Index[140] = 10; Pcntr.Buf_Index[146] = 10;
                Pcntr.Buf_Index[147] = 10; Pcntr.Buf_Index[153] = 10; Pcntr.Buf_Index[154] = 10;
                Pcntr.Buf_Index[160] = 10; Pcntr.Buf_Index[161] = 10; Pcntr.Buf_Index[167] = 10;
                Pcntr.Buf_Index[168] = 10; Pcntr.Buf_Index[181] = 10; Pcntr.Buf_Index[182] = 10;
                Pcntr.Buf_Index[195] = 10;
                break;

            // Level 49 clears the buffer and then writes only 10s. Runs at 28 to 31 and 38 to 42
            // set low entries, and runs 184 to 187 and 190 to 193 set high ones.
            case 49:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 28; i <= 31; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 38; i <= 42; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 124; i <= 127; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 138; i <= 140; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 184; i <= 187; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 190; i <= 193; i++) Pcntr.Buf_Index[i] = 10;
                // The singles come in groups of two or three, such as 55 and 56, 59 to 61, and 64
                // to 66. Further on, pairs step by 14, such as 69 and 70, 83 and 84, and 97 and
                // 98.
                Pcntr.Buf_Index[45] = 10; Pcntr.Buf_Index[52] = 10; Pcntr.Buf_Index[55] = 10;
                Pcntr.Buf_Index[56] = 10; Pcntr.Buf_Index[59] = 10; Pcntr.Buf_Index[60] = 10;
                Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[64] = 10; Pcntr.Buf_Index[65] = 10;
                Pcntr.Buf_Index[66] = 10; Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[70] = 10;
                Pcntr.Buf_Index[75] = 10; Pcntr.Buf_Index[78] = 10; Pcntr.Buf_Index[83] = 10;
                Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[89] = 10; Pcntr.Buf_Index[92] = 10;
                Pcntr.Buf_Index[97] = 10; Pcntr.Buf_Index[98] = 10; Pcntr.Buf_Index[103] = 10;
                Pcntr.Buf_Index[106] = 10; Pcntr.Buf_Index[111] = 10; Pcntr.Buf_Index[112] = 10;
                Pcntr.Buf_Index[113] = 10; Pcntr.Buf_Index[153] = 10; Pcntr.Buf_Index[154] = 10;
                Pcntr.Buf_Index[159] = 10; Pcntr.Buf_Index[162] = 10; Pcntr.Buf_Index[167] = 10;
                Pcntr.Buf_Index[168] = 10; Pcntr.Buf_Index[173] = 10; Pcntr.Buf_Index[176] = 10;
                Pcntr.Buf_Index[181] = 10; Pcntr.Buf_Index[182] = 10; Pcntr.Buf_Index[195] = 10;
                break;

            // Level 50 clears the buffer and then writes only 10s, and the layout is symmetric
            // under i to 195 minus i. For example, 28 to 31 mirrors 164 to 167, and 88 to 93
            // mirrors 102 to 107. Runs give 44 entries and twenty singles give 20 more, 64 in
            // total.
            case 50:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 28; i <= 31; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 38; i <= 45; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 52; i <= 55; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 88; i <= 93; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 102; i <= 107; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 140; i <= 143; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 150; i <= 157; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 164; i <= 167; i++) Pcntr.Buf_Index[i] = 10;
                // These pairs step by 14: 20 and 21, 34 and 35, 48 and 49, 62 and 63, 76 and 77.
                // Then 118 and 119 through 174 and 175 continue the same step, forming two stacks
                // that mirror each other.
                Pcntr.Buf_Index[20] = 10; Pcntr.Buf_Index[21] = 10; Pcntr.Buf_Index[34] = 10;
                Pcntr.Buf_Index[35] = 10; Pcntr.Buf_Index[48] = 10; Pcntr.Buf_Index[49] = 10;
                Pcntr.Buf_Index[62] = 10; Pcntr.Buf_Index[63] = 10; Pcntr.Buf_Index[76] = 10;
                Pcntr.Buf_Index[77] = 10; Pcntr.Buf_Index[118] = 10; Pcntr.Buf_Index[119] = 10;
                Pcntr.Buf_Index[132] = 10; Pcntr.Buf_Index[133] = 10; Pcntr.Buf_Index[146] = 10;
                Pcntr.Buf_Index[147] = 10; Pcntr.Buf_Index[160] = 10; Pcntr.Buf_Index[161] = 10;
                Pcntr.Buf_Index[174] = 10; Pcntr.Buf_Index[175] = 10;
                break;

            // Level 51 clears the buffer and then writes only 10s. The low runs 0 to 5 and 8 to 13
            // leave 6 and 7 at 0, and the high runs 181 to 186 and 191 to 195 leave 187 to 190 at
            // 0.
            case 51:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 5; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 8; i <= 13; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 112; i <= 114; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 123; i <= 128; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 137; i <= 142; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 151; i <= 154; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 181; i <= 186; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 191; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                // Singles here include pairs such as 44 and 45, 52 and 53, 57 and 58, 62 and 63,
                // and 67 and 68. Index 104 and 105 and 146 and 147 set two small pairs in the
                // middle.
                Pcntr.Buf_Index[17] = 10; Pcntr.Buf_Index[24] = 10; Pcntr.Buf_Index[31] = 10;
                Pcntr.Buf_Index[38] = 10; Pcntr.Buf_Index[44] = 10; Pcntr.Buf_Index[45] = 10;
                Pcntr.Buf_Index[52] = 10; Pcntr.Buf_Index[53] = 10; Pcntr.Buf_Index[57] = 10;
                Pcntr.Buf_Index[58] = 10; Pcntr.Buf_Index[62] = 10; Pcntr.Buf_Index[63] = 10;
                Pcntr.Buf_Index[67] = 10; Pcntr.Buf_Index[68] = 10; Pcntr.Buf_Index[104] = 10;
                Pcntr.Buf_Index[105] = 10; Pcntr.Buf_Index[146] = 10; Pcntr.Buf_Index[147] = 10;
                Pcntr.Buf_Index[167] = 10; Pcntr.Buf_Index[168] = 10;
                break;

            // Level 52 clears the buffer and then writes only 10s. Runs at both ends taper in
            // length toward the middle (4, 7, 5, 4, 3 from the low end, and 3, 4, 4, 5, 7, 4 from
            // 139 upward).
            case 52:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 3; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 10; i <= 16; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 25; i <= 29; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 40; i <= 43; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 54; i <= 56; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 139; i <= 141; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 145; i <= 148; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 152; i <= 155; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 166; i <= 170; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 179; i <= 185; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 192; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                // The singles add pairs such as 46 and 47, 50 and 51, and 69 and 70. Indexes 83
                // and 84, 97 and 98, 111 and 112, and 125 and 126 form a stack of pairs stepping
                // by 14.
                Pcntr.Buf_Index[46] = 10; Pcntr.Buf_Index[47] = 10; Pcntr.Buf_Index[50] = 10;
                Pcntr.Buf_Index[51] = 10; Pcntr.Buf_Index[60] = 10; Pcntr.Buf_Index[65] = 10;
                Pcntr.Buf_Index[74] = 10; Pcntr.Buf_Index[79] = 10; Pcntr.Buf_Index[69] = 10;
                Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[84] = 10;
                Pcntr.Buf_Index[97] = 10; Pcntr.Buf_Index[98] = 10; Pcntr.Buf_Index[111] = 10;
                Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[125] = 10; Pcntr.Buf_Index[126] = 10;
                break;

            // Level 53 clears the buffer and then writes only 10s. Runs at the low end and at 125
            // to 168 make up most of the entries, and the singles add scattered ones in between.
            case 53:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 1; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 11; i <= 15; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 26; i <= 28; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 125; i <= 127; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 138; i <= 141; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 152; i <= 155; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 166; i <= 168; i++) Pcntr.Buf_Index[i] = 10;
                // Indexes 97 and 98 and 111 and 112 step by 14. Pairs such as 40 and 41, and 181
                // and 182 with 195, add small groups near the ends.
                Pcntr.Buf_Index[6] = 10; Pcntr.Buf_Index[7] = 10; Pcntr.Buf_Index[40] = 10;
                Pcntr.Buf_Index[41] = 10; Pcntr.Buf_Index[46] = 10; Pcntr.Buf_Index[51] = 10;
                Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[97] = 10; Pcntr.Buf_Index[98] = 10;
                Pcntr.Buf_Index[103] = 10; Pcntr.Buf_Index[106] = 10; Pcntr.Buf_Index[111] = 10;
                Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[131] = 10; Pcntr.Buf_Index[134] = 10;
                Pcntr.Buf_Index[172] = 10; Pcntr.Buf_Index[177] = 10; Pcntr.Buf_Index[181] = 10;
                Pcntr.Buf_Index[182] = 10; Pcntr.Buf_Index[195] = 10;
                break;

            // Level 54 clears the buffer and then writes only 10s. The only loop is 61 to 64;
            // every other 10 is a single write.
            case 54:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 61; i <= 64; i++) Pcntr.Buf_Index[i] = 10;
                // The singles include the pattern 0, 13, 14, 27, 28, 41, 42, which alternates
                // between two values 13 apart. Further pairs such as 48 and 49, 54 and 55, 143 and
                // 144, and 149 and 150 are spread through the list.
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[14] = 10;
                Pcntr.Buf_Index[18] = 10; Pcntr.Buf_Index[24] = 10; Pcntr.Buf_Index[27] = 10;
                Pcntr.Buf_Index[28] = 10; Pcntr.Buf_Index[41] = 10; Pcntr.Buf_Index[42] = 10;
                Pcntr.Buf_Index[43] = 10; Pcntr.Buf_Index[48] = 10; Pcntr.Buf_Index[49] = 10;
                Pcntr.Buf_Index[54] = 10; Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[57] = 10;
                Pcntr.Buf_Index[68] = 10; Pcntr.Buf_Index[71] = 10; Pcntr.Buf_Index[72] = 10;
                Pcntr.Buf_Index[75] = 10; Pcntr.Buf_Index[78] = 10; Pcntr.Buf_Index[81] = 10;
                Pcntr.Buf_Index[82] = 10; Pcntr.Buf_Index[86] = 10; Pcntr.Buf_Index[89] = 10;
                Pcntr.Buf_Index[92] = 10; Pcntr.Buf_Index[95] = 10; Pcntr.Buf_Index[143] = 10;
                Pcntr.Buf_Index[144] = 10; Pcntr.Buf_Index[149] = 10; Pcntr.Buf_Index[150] = 10;
                Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[157] = 10; Pcntr.Buf_Index[164] = 10;
                Pcntr.Buf_Index[167] = 10; Pcntr.Buf_Index[168] = 10; Pcntr.Buf_Index[174] = 10;
                Pcntr.Buf_Index[175] = 10; Pcntr.Buf_Index[181] = 10; Pcntr.Buf_Index[182] = 10;
                Pcntr.Buf_Index[195] = 10;
                break;
                
            // Level 55 clears the buffer and then sets every 10 by a single write. Values 0, 13,
            // 14, 27 and 181, 182, 195 repeat a pattern used by other layouts, and pairs like 31
            // and 32 and 37 and 38 sit near the low end.
            case 55:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[14] = 10;
                Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[31] = 10; Pcntr.Buf_Index[32] = 10;
                Pcntr.Buf_Index[37] = 10; Pcntr.Buf_Index[38] = 10; Pcntr.Buf_Index[45] = 10;
                Pcntr.Buf_Index[52] = 10; Pcntr.Buf_Index[76] = 10; Pcntr.Buf_Index[77] = 10;
                Pcntr.Buf_Index[100] = 10; Pcntr.Buf_Index[101] = 10; Pcntr.Buf_Index[108] = 10;
                Pcntr.Buf_Index[109] = 10; Pcntr.Buf_Index[114] = 10; Pcntr.Buf_Index[123] = 10;
                Pcntr.Buf_Index[128] = 10; Pcntr.Buf_Index[132] = 10; Pcntr.Buf_Index[133] = 10;
                Pcntr.Buf_Index[137] = 10; Pcntr.Buf_Index[142] = 10; Pcntr.Buf_Index[143] = 10;
                Pcntr.Buf_Index[146] = 10; Pcntr.Buf_Index[147] = 10; Pcntr.Buf_Index[150] = 10;
                Pcntr.Buf_Index[151] = 10; Pcntr.Buf_Index[168] = 10; Pcntr.Buf_Index[181] = 10;
                Pcntr.Buf_Index[182] = 10; Pcntr.Buf_Index[195] = 10;
                break;
                
            // Level 56 clears the buffer and then writes only 10s. Runs at 54 to 58, 67 to 72, 75
            // to 78 and 81 to 86 form a middle band, and runs at 143 to 165 form a lower one.
            case 56:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 4; i <= 9; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 19; i <= 22; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 54; i <= 58; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 67; i <= 72; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 75; i <= 78; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 81; i <= 86; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 95; i <= 97; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 143; i <= 145; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 148; i <= 150; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 156; i <= 159; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 162; i <= 165; i++) Pcntr.Buf_Index[i] = 10;
                // The singles add pairs such as 34 and 35, 42 and 43, 170 and 171, 178 and 179,
                // 184 and 185, and 192 and 193. The indexes 117 and 120 and 131 and 134 add four
                // spaced entries in the middle.
                Pcntr.Buf_Index[34] = 10; Pcntr.Buf_Index[35] = 10; Pcntr.Buf_Index[42] = 10;
                Pcntr.Buf_Index[43] = 10; Pcntr.Buf_Index[117] = 10; Pcntr.Buf_Index[120] = 10;
                Pcntr.Buf_Index[131] = 10; Pcntr.Buf_Index[134] = 10; Pcntr.Buf_Index[170] = 10;
                Pcntr.Buf_Index[171] = 10; Pcntr.Buf_Index[178] = 10; Pcntr.Buf_Index[179] = 10;
                Pcntr.Buf_Index[184] = 10; Pcntr.Buf_Index[185] = 10; Pcntr.Buf_Index[192] = 10;
                Pcntr.Buf_Index[193] = 10;
                break;

            // Level 57 clears the buffer and then writes only 10s, and the layout is symmetric
            // under i to 195 minus i. Runs give 40 entries and sixteen singles give 16 more, 56 in
            // total.
            case 57:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 15; i <= 18; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 23; i <= 26; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 29; i <= 32; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 37; i <= 40; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 89; i <= 92; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 103; i <= 106; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 155; i <= 158; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 163; i <= 166; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 169; i <= 172; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 177; i <= 180; i++) Pcntr.Buf_Index[i] = 10;
                // Each single has its mirror partner in the list: 6 with 189, 7 with 188, 20 with
                // 175, 21 with 174, 56 with 139, and 69 with 126.
                Pcntr.Buf_Index[6] = 10; Pcntr.Buf_Index[7] = 10; Pcntr.Buf_Index[20] = 10;
                Pcntr.Buf_Index[21] = 10; Pcntr.Buf_Index[56] = 10; Pcntr.Buf_Index[57] = 10;
                Pcntr.Buf_Index[68] = 10; Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[126] = 10;
                Pcntr.Buf_Index[127] = 10; Pcntr.Buf_Index[138] = 10; Pcntr.Buf_Index[139] = 10;
                Pcntr.Buf_Index[174] = 10; Pcntr.Buf_Index[175] = 10; Pcntr.Buf_Index[188] = 10;
                Pcntr.Buf_Index[189] = 10;
                break;

            // Level 58 starts from all 10 and then writes only zeros, so the order of the zero
            // loops does not matter. The runs hold 4+6+8+10+2+6+8+10+12+4+8+10+12+14 = 114 zeros
            // with no overlap, leaving 82 entries at 10.
            case 58:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 5; i <= 8; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 18; i <= 23; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 31; i <= 38; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 44; i <= 53; i++) Pcntr.Buf_Index[i] = 0;
                // This short run, 62 and 63, is the only zeroed part in that stretch, so indexes
                // 54 to 61 and 64 to 73 stay 10 around it.
                for (i = 62; i <= 63; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 74; i <= 79; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 87; i <= 94; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 100; i <= 109; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 113; i <= 124; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 131; i <= 134; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 143; i <= 150; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 156; i <= 165; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 169; i <= 180; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 182; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                break;

            // Level 59 clears the buffer and then writes mostly 10s. The run 0 to 15 is then cut
            // by two zero writes, which must stay after that loop.
            case 59:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 15; i++) Pcntr.Buf_Index[i] = 10;
                // Indexes 4 and 9 were just set to 10 by the loop over 0 to 15, so these zeros
                // must follow it. They split that run into 0 to 3, 5 to 8 and 10 to 15.
                Pcntr.Buf_Index[9] = 0; Pcntr.Buf_Index[4] = 0;
                for (i = 26; i <= 29; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 40; i <= 42; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 55; i <= 56; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 69; i <= 71; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 82; i <= 85; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 96; i <= 103; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 106; i <= 111; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 187; i <= 190; i++) Pcntr.Buf_Index[i] = 10;
                // The singles 115, 122, 129 and 136 step by 7, and 171, 173, 176 and 178 sit in
                // pairs near the high end. Index 185 and 192 add two more near the top.
                Pcntr.Buf_Index[115] = 10; Pcntr.Buf_Index[122] = 10; Pcntr.Buf_Index[129] = 10;
                Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[159] = 10; Pcntr.Buf_Index[162] = 10;
                Pcntr.Buf_Index[171] = 10; Pcntr.Buf_Index[173] = 10; Pcntr.Buf_Index[176] = 10;
                Pcntr.Buf_Index[178] = 10; Pcntr.Buf_Index[185] = 10; Pcntr.Buf_Index[192] = 10;
                break;

            // Level 60 clears the buffer and then writes only 10s. The runs near 41 to 52 and from
            // 125 up form two solid areas.
            case 60:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 41; i <= 44; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 46; i <= 52; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 125; i <= 127; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 138; i <= 142; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 151; i <= 156; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 165; i <= 170; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 179; i <= 184; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 193; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                // These singles mostly step by 2 (11, 13, 15, 17, 19, 21, 23, 25, 27, 29 and again
                // 69 to 83), forming alternating entries. The group 160, 161, 174, 175, 188, 189
                // steps by 14.
                Pcntr.Buf_Index[3] = 10; Pcntr.Buf_Index[7] = 10; Pcntr.Buf_Index[11] = 10;
                Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[15] = 10; Pcntr.Buf_Index[17] = 10;
                Pcntr.Buf_Index[19] = 10; Pcntr.Buf_Index[21] = 10; Pcntr.Buf_Index[23] = 10;
                Pcntr.Buf_Index[25] = 10; Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[29] = 10;
                Pcntr.Buf_Index[33] = 10; Pcntr.Buf_Index[37] = 10; Pcntr.Buf_Index[54] = 10;
                Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[57] = 10; Pcntr.Buf_Index[61] = 10;
                Pcntr.Buf_Index[65] = 10; Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[71] = 10;
                Pcntr.Buf_Index[73] = 10; Pcntr.Buf_Index[75] = 10; Pcntr.Buf_Index[77] = 10;
                Pcntr.Buf_Index[79] = 10; Pcntr.Buf_Index[81] = 10; Pcntr.Buf_Index[83] = 10;
                Pcntr.Buf_Index[87] = 10; Pcntr.Buf_Index[91] = 10; Pcntr.Buf_Index[95] = 10;
                Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[160] = 10; Pcntr.Buf_Index[161] = 10;
                Pcntr.Buf_Index[174] = 10; Pcntr.Buf_Index[175] = 10; Pcntr.Buf_Index[188] = 10;
                Pcntr.Buf_Index[189] = 10;
                break;
                
            // Level 61 clears the buffer and then writes only 10s. Runs of three at 57, 66, 72 and
            // 79, long runs 97 to 103 and 106 to 111, and four-long runs 142 to 145 and 148 to 151
            // make the solid areas.
            case 61:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 57; i <= 59; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 66; i <= 68; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 72; i <= 74; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 79; i <= 81; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 97; i <= 103; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 106; i <= 111; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 142; i <= 145; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 148; i <= 151; i++) Pcntr.Buf_Index[i] = 10;
                // The singles from 1 to 55 come in spaced pairs such as 1 and 2, 11 and 12, and 15
                // and 16. This sets a pattern of small groups near the low end.
                Pcntr.Buf_Index[1] = 10; Pcntr.Buf_Index[2] = 10; Pcntr.Buf_Index[5] = 10;
                Pcntr.Buf_Index[8] = 10; Pcntr.Buf_Index[11] = 10; Pcntr.Buf_Index[12] = 10;
                Pcntr.Buf_Index[15] = 10; Pcntr.Buf_Index[16] = 10; Pcntr.Buf_Index[19] = 10;
                Pcntr.Buf_Index[22] = 10; Pcntr.Buf_Index[25] = 10; Pcntr.Buf_Index[26] = 10;
                Pcntr.Buf_Index[30] = 10; Pcntr.Buf_Index[33] = 10; Pcntr.Buf_Index[36] = 10;
                Pcntr.Buf_Index[39] = 10; Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[43] = 10;
                Pcntr.Buf_Index[47] = 10; Pcntr.Buf_Index[50] = 10; Pcntr.Buf_Index[54] = 10;
                Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[156] = 10;
                Pcntr.Buf_Index[165] = 10; Pcntr.Buf_Index[170] = 10; Pcntr.Buf_Index[172] = 10;
                Pcntr.Buf_Index[173] = 10; Pcntr.Buf_Index[176] = 10; Pcntr.Buf_Index[177] = 10;
                Pcntr.Buf_Index[179] = 10;
                break;

            // Level 62 clears the buffer and then writes only 10s. The four-long runs 19 to 22 and
            // 159 to 162 are the only loops, and the singles fill the rest.
            case 62:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 19; i <= 22; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 159; i <= 162; i++) Pcntr.Buf_Index[i] = 10;
                // The singles include pairs such as 15 and 16, 57 and 58, 67 and 68, 113 and 114,
                // and 155 and 156. Many are spaced three or four apart, such as 29, 33, 36 and 40.
                Pcntr.Buf_Index[15] = 10; Pcntr.Buf_Index[16] = 10; Pcntr.Buf_Index[25] = 10;
                Pcntr.Buf_Index[26] = 10; Pcntr.Buf_Index[29] = 10; Pcntr.Buf_Index[33] = 10;
                Pcntr.Buf_Index[36] = 10; Pcntr.Buf_Index[40] = 10; Pcntr.Buf_Index[43] = 10;
                Pcntr.Buf_Index[54] = 10; Pcntr.Buf_Index[57] = 10; Pcntr.Buf_Index[58] = 10;
                Pcntr.Buf_Index[67] = 10; Pcntr.Buf_Index[68] = 10; Pcntr.Buf_Index[74] = 10;
                Pcntr.Buf_Index[75] = 10; Pcntr.Buf_Index[78] = 10; Pcntr.Buf_Index[79] = 10;
                Pcntr.Buf_Index[89] = 10; Pcntr.Buf_Index[92] = 10; Pcntr.Buf_Index[113] = 10;
                Pcntr.Buf_Index[114] = 10; Pcntr.Buf_Index[123] = 10; Pcntr.Buf_Index[124] = 10;
                Pcntr.Buf_Index[127] = 10; Pcntr.Buf_Index[138] = 10; Pcntr.Buf_Index[141] = 10;
                Pcntr.Buf_Index[145] = 10; Pcntr.Buf_Index[148] = 10; Pcntr.Buf_Index[152] = 10;
                Pcntr.Buf_Index[155] = 10; Pcntr.Buf_Index[156] = 10; Pcntr.Buf_Index[165] = 10;
                Pcntr.Buf_Index[166] = 10;
                break;

            // Level 63 clears the buffer and then writes only 10s. Eight three-long runs form two
            // groups, one at 44 to 67 and one at 142 to 165, each with two pairs of runs 14 apart.
            case 63:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 44; i <= 46; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 51; i <= 53; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 58; i <= 60; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 65; i <= 67; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 142; i <= 144; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 149; i <= 151; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 156; i <= 158; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 163; i <= 165; i++) Pcntr.Buf_Index[i] = 10;
                // These singles add pairs 6 and 7, 104 and 105, and 188 and 189, plus edge points
                // such as 31 and 38, 73 and 80, 129 and 136, and 171 and 178, each seven apart
                // within its pair.
                Pcntr.Buf_Index[6] = 10; Pcntr.Buf_Index[7] = 10; Pcntr.Buf_Index[31] = 10;
                Pcntr.Buf_Index[38] = 10; Pcntr.Buf_Index[73] = 10; Pcntr.Buf_Index[80] = 10;
                Pcntr.Buf_Index[104] = 10; Pcntr.Buf_Index[105] = 10; Pcntr.Buf_Index[129] = 10;
                Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[171] = 10; Pcntr.Buf_Index[178] = 10;
                Pcntr.Buf_Index[188] = 10; Pcntr.Buf_Index[189] = 10;
                break;

            // Level 64 clears the buffer and then writes only 10s. The runs at 28 to 30, 39 to 41,
            // 154 to 156 and 165 to 167 set four short groups near the low and high ends.
            case 64:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 28; i <= 30; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 39; i <= 41; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 154; i <= 156; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 165; i <= 167; i++) Pcntr.Buf_Index[i] = 10;
                // Most singles here come in pairs five apart, such as 4 and 9, 18 and 23, and 32
                // and 37, and the pairs step by 14. The same pattern repeats from 116 and 121 up
                // to 186 and 191.
                Pcntr.Buf_Index[4] = 10; Pcntr.Buf_Index[9] = 10; Pcntr.Buf_Index[14] = 10;
                Pcntr.Buf_Index[18] = 10; Pcntr.Buf_Index[23] = 10; Pcntr.Buf_Index[27] = 10;
                Pcntr.Buf_Index[32] = 10; Pcntr.Buf_Index[37] = 10; Pcntr.Buf_Index[46] = 10;
                Pcntr.Buf_Index[51] = 10; Pcntr.Buf_Index[60] = 10; Pcntr.Buf_Index[65] = 10;
                Pcntr.Buf_Index[74] = 10; Pcntr.Buf_Index[79] = 10; Pcntr.Buf_Index[116] = 10;
                Pcntr.Buf_Index[121] = 10; Pcntr.Buf_Index[130] = 10; Pcntr.Buf_Index[135] = 10;
                Pcntr.Buf_Index[144] = 10; Pcntr.Buf_Index[149] = 10; Pcntr.Buf_Index[158] = 10;
                Pcntr.Buf_Index[163] = 10; Pcntr.Buf_Index[168] = 10; Pcntr.Buf_Index[172] = 10;
                Pcntr.Buf_Index[177] = 10; Pcntr.Buf_Index[181] = 10; Pcntr.Buf_Index[186] = 10;
                Pcntr.Buf_Index[191] = 10;
                break;

            // Level 65 clears the buffer and then writes only 10s. The runs 30 to 39, 75 to 78 and
            // 159 to 165 are the only loops.
            case 65:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 30; i <= 39; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 75; i <= 78; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 159; i <= 165; i++) Pcntr.Buf_Index[i] = 10;
                // The singles form chains that step by 14: 44, 58, 72, 86; 53, 67, 81, 95; 100,
                // 114, 128, 142, 156, 170, 184; and 109, 123, 137, 151. This builds thin lines in
                // the layout.
                Pcntr.Buf_Index[44] = 10; Pcntr.Buf_Index[58] = 10; Pcntr.Buf_Index[72] = 10;
                Pcntr.Buf_Index[86] = 10; Pcntr.Buf_Index[53] = 10; Pcntr.Buf_Index[67] = 10;
                Pcntr.Buf_Index[81] = 10; Pcntr.Buf_Index[95] = 10; Pcntr.Buf_Index[89] = 10;
                Pcntr.Buf_Index[92] = 10; Pcntr.Buf_Index[100] = 10; Pcntr.Buf_Index[114] = 10;
                Pcntr.Buf_Index[128] = 10; Pcntr.Buf_Index[142] = 10; Pcntr.Buf_Index[156] = 10;
                Pcntr.Buf_Index[170] = 10; Pcntr.Buf_Index[184] = 10; Pcntr.Buf_Index[103] = 10;
                Pcntr.Buf_Index[117] = 10; Pcntr.Buf_Index[131] = 10; Pcntr.Buf_Index[145] = 10;
                Pcntr.Buf_Index[106] = 10; Pcntr.Buf_Index[120] = 10; Pcntr.Buf_Index[109] = 10;
                Pcntr.Buf_Index[123] = 10; Pcntr.Buf_Index[137] = 10; Pcntr.Buf_Index[151] = 10;
                break;
                
            // Level 66 clears the buffer and then sets just 15 singles to 10: 0, 20, 40, 45, 65,
            // 70, 90, 110, 115, 135, 140, 160, 180, 185 and 191. This is one of the sparsest
            // layouts.
            case 66:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[20] = 10; Pcntr.Buf_Index[40] = 10;
                Pcntr.Buf_Index[45] = 10; Pcntr.Buf_Index[65] = 10; Pcntr.Buf_Index[70] = 10;
                Pcntr.Buf_Index[90] = 10; Pcntr.Buf_Index[110] = 10; Pcntr.Buf_Index[115] = 10;
                Pcntr.Buf_Index[135] = 10; Pcntr.Buf_Index[140] = 10; Pcntr.Buf_Index[160] = 10;
                Pcntr.Buf_Index[180] = 10; Pcntr.Buf_Index[185] = 10; Pcntr.Buf_Index[191] = 10;
                break;

            // Level 67 clears the buffer and then writes only 10s. The run 16 to 25 and the short
            // runs near the low end are mostly outside the middle, while 116 to 121 and 173 to 176
            // add entries lower down.
            case 67:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 16; i <= 25; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 28; i <= 30; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 39; i <= 42; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 60; i <= 65; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 72; i <= 74; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 79; i <= 81; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 116; i <= 121; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 173; i <= 176; i++) Pcntr.Buf_Index[i] = 10;
                // The singles here include pairs such as 104 and 105 and 160 and 161, and spaced
                // entries such as 86 and 95 and 130 and 135.
                Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[86] = 10; Pcntr.Buf_Index[95] = 10;
                Pcntr.Buf_Index[104] = 10; Pcntr.Buf_Index[105] = 10; Pcntr.Buf_Index[130] = 10;
                Pcntr.Buf_Index[135] = 10; Pcntr.Buf_Index[160] = 10; Pcntr.Buf_Index[161] = 10;
                Pcntr.Buf_Index[187] = 10; Pcntr.Buf_Index[190] = 10;
                break;

            // Level 68 clears the buffer and then sets every 10 by a single write. Pairs such as 2
            // and 3, 6 and 7, and 10 and 11 at the low end match 184 and 185, 188 and 189, and 192
            // and 193 near the top.
            case 68:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index[2] = 10; Pcntr.Buf_Index[3] = 10; Pcntr.Buf_Index[6] = 10;
                Pcntr.Buf_Index[7] = 10; Pcntr.Buf_Index[10] = 10; Pcntr.Buf_Index[11] = 10;
                Pcntr.Buf_Index[28] = 10; Pcntr.Buf_Index[41] = 10; Pcntr.Buf_Index[42] = 10;
                Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[59] = 10; Pcntr.Buf_Index[62] = 10;
                Pcntr.Buf_Index[63] = 10; Pcntr.Buf_Index[66] = 10; Pcntr.Buf_Index[73] = 10;
                Pcntr.Buf_Index[80] = 10; Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[97] = 10;
                Pcntr.Buf_Index[98] = 10; Pcntr.Buf_Index[111] = 10; Pcntr.Buf_Index[115] = 10;
                Pcntr.Buf_Index[122] = 10; Pcntr.Buf_Index[129] = 10; Pcntr.Buf_Index[132] = 10;
                Pcntr.Buf_Index[133] = 10; Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[140] = 10;
                Pcntr.Buf_Index[153] = 10; Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[167] = 10;
                Pcntr.Buf_Index[184] = 10; Pcntr.Buf_Index[185] = 10; Pcntr.Buf_Index[188] = 10;
                Pcntr.Buf_Index[189] = 10; Pcntr.Buf_Index[192] = 10; Pcntr.Buf_Index[193] = 10;
                break;

            // Level 69 clears the buffer and then writes only 10s. The three-long runs 29 to 31,
            // 33 to 35 and 37 to 39 repeat at 73 to 75, 77 to 79 and 81 to 83, each 44 further on.
            case 69:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 29; i <= 31; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 33; i <= 35; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 37; i <= 39; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 73; i <= 75; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 77; i <= 79; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 81; i <= 83; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 158; i <= 163; i++) Pcntr.Buf_Index[i] = 10;
                // The singles 16, 20, 24 and 44, 48, 52 step by 4, as do 56, 60, 64, 68 and 84,
                // 88, 92, 96. They form spaced rows of single 10s.
                Pcntr.Buf_Index[16] = 10; Pcntr.Buf_Index[20] = 10; Pcntr.Buf_Index[24] = 10;
                Pcntr.Buf_Index[44] = 10; Pcntr.Buf_Index[48] = 10; Pcntr.Buf_Index[52] = 10;
                Pcntr.Buf_Index[56] = 10; Pcntr.Buf_Index[60] = 10; Pcntr.Buf_Index[64] = 10;
                Pcntr.Buf_Index[68] = 10; Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[71] = 10;
                Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[88] = 10; Pcntr.Buf_Index[92] = 10;
                Pcntr.Buf_Index[96] = 10; Pcntr.Buf_Index[132] = 10; Pcntr.Buf_Index[133] = 10;
                Pcntr.Buf_Index[146] = 10; Pcntr.Buf_Index[147] = 10; Pcntr.Buf_Index[168] = 10;
                Pcntr.Buf_Index[182] = 10; Pcntr.Buf_Index[174] = 10; Pcntr.Buf_Index[175] = 10;
                Pcntr.Buf_Index[188] = 10; Pcntr.Buf_Index[189] = 10; Pcntr.Buf_Index[181] = 10;
                Pcntr.Buf_Index[195] = 10;
                break;
                
            // Level 70 clears the buffer and then sets every 10 by a single write. Values 4 and 9
            // and 18 and 23 repeat with a step of 14, and 87, 94, 101, 108, 115 and 122 step by 7.
            case 70:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index[4] = 10; Pcntr.Buf_Index[9] = 10; Pcntr.Buf_Index[18] = 10;
                Pcntr.Buf_Index[23] = 10; Pcntr.Buf_Index[33] = 10; Pcntr.Buf_Index[36] = 10;
                Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[43] = 10; Pcntr.Buf_Index[48] = 10;
                Pcntr.Buf_Index[49] = 10; Pcntr.Buf_Index[54] = 10; Pcntr.Buf_Index[55] = 10;
                Pcntr.Buf_Index[58] = 10; Pcntr.Buf_Index[67] = 10; Pcntr.Buf_Index[72] = 10;
                Pcntr.Buf_Index[81] = 10; Pcntr.Buf_Index[87] = 10; Pcntr.Buf_Index[94] = 10;
                Pcntr.Buf_Index[101] = 10; Pcntr.Buf_Index[108] = 10; Pcntr.Buf_Index[115] = 10;
                Pcntr.Buf_Index[122] = 10; Pcntr.Buf_Index[128] = 10; Pcntr.Buf_Index[137] = 10;
                Pcntr.Buf_Index[142] = 10; Pcntr.Buf_Index[146] = 10; Pcntr.Buf_Index[147] = 10;
                Pcntr.Buf_Index[151] = 10; Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[155] = 10;
                Pcntr.Buf_Index[159] = 10; Pcntr.Buf_Index[162] = 10; Pcntr.Buf_Index[166] = 10;
                Pcntr.Buf_Index[167] = 10; Pcntr.Buf_Index[172] = 10; Pcntr.Buf_Index[177] = 10;
                Pcntr.Buf_Index[186] = 10; Pcntr.Buf_Index[191] = 10;
                break;
                
            // Level 71 clears the buffer and then writes only 10s, and the layout is symmetric
            // under i to 195 minus i. Runs give 48 entries and ten singles give 10 more, 58 in
            // total.
            case 71:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 5; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 11; i <= 18; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 26; i <= 31; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 41; i <= 44; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 151; i <= 154; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 164; i <= 169; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 177; i <= 184; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 190; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                // Each single has its mirror: 56 with 139, 57 with 138, 70 with 125, 90 with 105,
                // and 91 with 104.
                Pcntr.Buf_Index[56] = 10; Pcntr.Buf_Index[57] = 10; Pcntr.Buf_Index[70] = 10;
                Pcntr.Buf_Index[90] = 10; Pcntr.Buf_Index[91] = 10; Pcntr.Buf_Index[104] = 10;
                Pcntr.Buf_Index[105] = 10; Pcntr.Buf_Index[125] = 10; Pcntr.Buf_Index[138] = 10;
                Pcntr.Buf_Index[139] = 10;
                break;

            // Level 72 clears the buffer and then writes only 10s, and the layout is symmetric
            // under i to 195 minus i. Runs give 42 entries and thirty more singles bring the total
            // to 72, since 181 is already covered by the run.
            case 72:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 14; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 60; i <= 65; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 130; i <= 135; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 181; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                // The singles form chains that step by 14: 28, 42, 56, 70, 84, 98 and 27, 41, 55,
                // 69, 83, 97 mirror 167, 153, 139, 125, 111, 97 and 168, 154, 140, 126, 112, 98.
                Pcntr.Buf_Index[28] = 10; Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[56] = 10;
                Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[98] = 10;
                Pcntr.Buf_Index[74] = 10; Pcntr.Buf_Index[88] = 10; Pcntr.Buf_Index[79] = 10;
                Pcntr.Buf_Index[93] = 10; Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[41] = 10;
                Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[83] = 10;
                Pcntr.Buf_Index[97] = 10; Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[126] = 10;
                Pcntr.Buf_Index[140] = 10; Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[168] = 10;
                Pcntr.Buf_Index[102] = 10; Pcntr.Buf_Index[116] = 10; Pcntr.Buf_Index[107] = 10;
                Pcntr.Buf_Index[121] = 10; Pcntr.Buf_Index[111] = 10; Pcntr.Buf_Index[125] = 10;
                Pcntr.Buf_Index[139] = 10; Pcntr.Buf_Index[153] = 10; Pcntr.Buf_Index[167] = 10;
                Pcntr.Buf_Index[181] = 10;
                break;
                
            // Level 73 clears the buffer and then writes only 10s. Runs at 16 to 18, 23 to 25, 100
            // to 102, 107 to 109 and 173 to 176 are the loops; the rest are singles.
            case 73:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 16; i <= 18; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 23; i <= 25; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 100; i <= 102; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 107; i <= 109; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 173; i <= 176; i++) Pcntr.Buf_Index[i] = 10;
                // Singles include pairs such as 48 and 49, 55 and 56, 69 and 70, and 76 and 77.
                // The row 115, 122, 129, 136, 143, 150 steps by 7.
                Pcntr.Buf_Index[29] = 10; Pcntr.Buf_Index[33] = 10; Pcntr.Buf_Index[36] = 10;
                Pcntr.Buf_Index[40] = 10; Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[48] = 10;
                Pcntr.Buf_Index[49] = 10; Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[56] = 10;
                Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[76] = 10;
                Pcntr.Buf_Index[77] = 10; Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[85] = 10;
                Pcntr.Buf_Index[89] = 10; Pcntr.Buf_Index[92] = 10; Pcntr.Buf_Index[96] = 10;
                Pcntr.Buf_Index[115] = 10; Pcntr.Buf_Index[122] = 10; Pcntr.Buf_Index[129] = 10;
                Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[143] = 10; Pcntr.Buf_Index[150] = 10;
                Pcntr.Buf_Index[158] = 10; Pcntr.Buf_Index[163] = 10;
                break;
                
            // Level 74 clears the buffer and then writes only 10s. The three-long runs come in
            // pairs nine apart (15 to 17 and 24 to 26, 57 to 59 and 66 to 68), each pair 42 past
            // the last.
            case 74:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 15; i <= 17; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 24; i <= 26; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 57; i <= 59; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 66; i <= 68; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 99; i <= 101; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 108; i <= 110; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 141; i <= 143; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 150; i <= 152; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 183; i <= 185; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 192; i <= 194; i++) Pcntr.Buf_Index[i] = 10;
                // The singles fill in between these pairs. Index 31 is listed before 20 and 21,
                // which has no effect since every write sets 10.
                Pcntr.Buf_Index[31] = 10; Pcntr.Buf_Index[20] = 10; Pcntr.Buf_Index[21] = 10;
                Pcntr.Buf_Index[34] = 10; Pcntr.Buf_Index[35] = 10; Pcntr.Buf_Index[38] = 10;
                Pcntr.Buf_Index[45] = 10; Pcntr.Buf_Index[52] = 10; Pcntr.Buf_Index[71] = 10;
                Pcntr.Buf_Index[82] = 10; Pcntr.Buf_Index[85] = 10; Pcntr.Buf_Index[96] = 10;
                Pcntr.Buf_Index[115] = 10; Pcntr.Buf_Index[118] = 10; Pcntr.Buf_Index[119] = 10;
                Pcntr.Buf_Index[122] = 10; Pcntr.Buf_Index[129] = 10; Pcntr.Buf_Index[132] = 10;
                Pcntr.Buf_Index[133] = 10; Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[155] = 10;
                Pcntr.Buf_Index[166] = 10; Pcntr.Buf_Index[169] = 10; Pcntr.Buf_Index[180] = 10;
                break;

            // Level 75 clears the buffer and then writes only 10s. The runs 7 to 10 and 182 to 185
            // set entries near the two ends, and the singles are spread through the middle.
            case 75:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 7; i <= 10; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 182; i <= 185; i++) Pcntr.Buf_Index[i] = 10;
                // Singles include pairs 50 and 51 and 64 and 65, and many spaced entries such as
                // 20, 25, 33 and 40.
                Pcntr.Buf_Index[20] = 10; Pcntr.Buf_Index[25] = 10; Pcntr.Buf_Index[33] = 10;
                Pcntr.Buf_Index[40] = 10; Pcntr.Buf_Index[50] = 10; Pcntr.Buf_Index[51] = 10;
                Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[64] = 10;
                Pcntr.Buf_Index[65] = 10; Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[75] = 10;
                Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[88] = 10; Pcntr.Buf_Index[96] = 10;
                Pcntr.Buf_Index[101] = 10; Pcntr.Buf_Index[107] = 10; Pcntr.Buf_Index[109] = 10;
                Pcntr.Buf_Index[114] = 10; Pcntr.Buf_Index[120] = 10; Pcntr.Buf_Index[127] = 10;
                Pcntr.Buf_Index[133] = 10; Pcntr.Buf_Index[140] = 10; Pcntr.Buf_Index[146] = 10;
                Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[159] = 10; Pcntr.Buf_Index[168] = 10;
                Pcntr.Buf_Index[172] = 10;
                break;

            // Level 76 clears the buffer and then writes only 10s. The runs 144 to 150, 167 to 170
            // and 180 to 184 form a group near the high end.
            case 76:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 144; i <= 150; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 167; i <= 170; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 180; i <= 184; i++) Pcntr.Buf_Index[i] = 10;
                // These singles include pairs 60 and 61, 65 and 66, 69 and 70, 74 and 75, and 79
                // and 80. The stack 83 and 84, 97 and 98, 111 and 112, and 125 and 126 steps by
                // 14.
                Pcntr.Buf_Index[3] = 10; Pcntr.Buf_Index[11] = 10; Pcntr.Buf_Index[16] = 10;
                Pcntr.Buf_Index[18] = 10; Pcntr.Buf_Index[24] = 10; Pcntr.Buf_Index[26] = 10;
                Pcntr.Buf_Index[30] = 10; Pcntr.Buf_Index[32] = 10; Pcntr.Buf_Index[38] = 10;
                Pcntr.Buf_Index[40] = 10; Pcntr.Buf_Index[56] = 10; Pcntr.Buf_Index[60] = 10;
                Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[65] = 10; Pcntr.Buf_Index[66] = 10;
                Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[74] = 10;
                Pcntr.Buf_Index[75] = 10; Pcntr.Buf_Index[79] = 10; Pcntr.Buf_Index[80] = 10;
                Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[97] = 10;
                Pcntr.Buf_Index[98] = 10; Pcntr.Buf_Index[111] = 10; Pcntr.Buf_Index[112] = 10;
                Pcntr.Buf_Index[125] = 10; Pcntr.Buf_Index[126] = 10; Pcntr.Buf_Index[130] = 10;
                Pcntr.Buf_Index[133] = 10; Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[139] = 10;
                Pcntr.Buf_Index[140] = 10; Pcntr.Buf_Index[153] = 10; Pcntr.Buf_Index[154] = 10;
                Pcntr.Buf_Index[155] = 10; Pcntr.Buf_Index[194] = 10; Pcntr.Buf_Index[195] = 10;
                break;
                
            // Level 77 clears the buffer and then writes only 10s. The runs 16 to 18 and 23 to 25
            // are the only loops, so most of the layout comes from singles.
            case 77:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 16; i <= 18; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 23; i <= 25; i++) Pcntr.Buf_Index[i] = 10;
                // These singles repeat the group 29, 33, 36, 40, 42, 48, 49, 55, 56 used by level
                // 73, followed by a different set from 69 upward.
                Pcntr.Buf_Index[29] = 10; Pcntr.Buf_Index[33] = 10; Pcntr.Buf_Index[36] = 10;
                Pcntr.Buf_Index[40] = 10; Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[48] = 10;
                Pcntr.Buf_Index[49] = 10; Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[56] = 10;
                Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[83] = 10;
                Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[97] = 10; Pcntr.Buf_Index[99] = 10;
                Pcntr.Buf_Index[110] = 10; Pcntr.Buf_Index[114] = 10; Pcntr.Buf_Index[123] = 10;
                Pcntr.Buf_Index[129] = 10; Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[144] = 10;
                Pcntr.Buf_Index[149] = 10; Pcntr.Buf_Index[159] = 10; Pcntr.Buf_Index[162] = 10;
                Pcntr.Buf_Index[174] = 10; Pcntr.Buf_Index[175] = 10;
                break;

            // Level 78 clears the buffer and then writes only 10s. Runs 3 to 10, 17 to 24, 32 to
            // 37, 46 to 51, 61 to 64 and 75 to 78 shrink in length as they step by 14, giving a
            // tapering block near the low end.
            case 78:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 3; i <= 10; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 17; i <= 24; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 32; i <= 37; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 46; i <= 51; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 61; i <= 64; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 75; i <= 78; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 126; i <= 128; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 137; i <= 139; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 156; i <= 158; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 163; i <= 165; i++) Pcntr.Buf_Index[i] = 10;
                // These singles add the stack 42, 55 and 56, 69 and 70, 83, stepping by 14, plus
                // scattered entries from 112 to 191.
                Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[56] = 10;
                Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[83] = 10;
                Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[125] = 10; Pcntr.Buf_Index[142] = 10;
                Pcntr.Buf_Index[151] = 10; Pcntr.Buf_Index[172] = 10; Pcntr.Buf_Index[177] = 10;
                Pcntr.Buf_Index[186] = 10; Pcntr.Buf_Index[191] = 10;
                break;
                
            // Level 79 clears the buffer and then writes only 10s. The run 73 to 81 crosses the
            // middle, and the runs 184 to 187 and 190 to 193 set two groups near the top.
            case 79:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 73; i <= 81; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 184; i <= 187; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 190; i <= 193; i++) Pcntr.Buf_Index[i] = 10;
                // These singles include pairs 25 and 26, 38 and 39, and 51 and 52, and spaced
                // entries such as 86 and 95, 99 and 108, and 112 and 121, each pair nine apart.
                Pcntr.Buf_Index[25] = 10; Pcntr.Buf_Index[26] = 10; Pcntr.Buf_Index[38] = 10;
                Pcntr.Buf_Index[39] = 10; Pcntr.Buf_Index[51] = 10; Pcntr.Buf_Index[52] = 10;
                Pcntr.Buf_Index[86] = 10; Pcntr.Buf_Index[95] = 10; Pcntr.Buf_Index[99] = 10;
                Pcntr.Buf_Index[108] = 10; Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[121] = 10;
                Pcntr.Buf_Index[126] = 10; Pcntr.Buf_Index[135] = 10; Pcntr.Buf_Index[140] = 10;
                Pcntr.Buf_Index[150] = 10; Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[165] = 10;
                Pcntr.Buf_Index[169] = 10; Pcntr.Buf_Index[174] = 10; Pcntr.Buf_Index[175] = 10;
                Pcntr.Buf_Index[180] = 10;
                break;

            // Level 80 clears the buffer and then writes only 10s. The four-long runs 57 to 60 and
            // 65 to 68 leave 61 to 64 at 0 between them.
            case 80:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 57; i <= 60; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 65; i <= 68; i++) Pcntr.Buf_Index[i] = 10;
                // These singles include pairs 20 and 21 and 43 and 44, 53 and 54, and 90 and 91.
                // From 157 to 192 they mostly step by 2 or 3, such as 157, 159, 162 and 164.
                Pcntr.Buf_Index[5] = 10; Pcntr.Buf_Index[8] = 10; Pcntr.Buf_Index[20] = 10;
                Pcntr.Buf_Index[21] = 10; Pcntr.Buf_Index[29] = 10; Pcntr.Buf_Index[40] = 10;
                Pcntr.Buf_Index[43] = 10; Pcntr.Buf_Index[44] = 10; Pcntr.Buf_Index[53] = 10;
                Pcntr.Buf_Index[54] = 10; Pcntr.Buf_Index[90] = 10; Pcntr.Buf_Index[91] = 10;
                Pcntr.Buf_Index[103] = 10; Pcntr.Buf_Index[106] = 10; Pcntr.Buf_Index[112] = 10;
                Pcntr.Buf_Index[125] = 10; Pcntr.Buf_Index[127] = 10; Pcntr.Buf_Index[138] = 10;
                Pcntr.Buf_Index[157] = 10; Pcntr.Buf_Index[159] = 10; Pcntr.Buf_Index[162] = 10;
                Pcntr.Buf_Index[164] = 10; Pcntr.Buf_Index[171] = 10; Pcntr.Buf_Index[173] = 10;
                Pcntr.Buf_Index[176] = 10; Pcntr.Buf_Index[178] = 10; Pcntr.Buf_Index[185] = 10;
                Pcntr.Buf_Index[187] = 10; Pcntr.Buf_Index[190] = 10; Pcntr.Buf_Index[192] = 10;
                break;

            // Level 81 clears the buffer and then sets every 10 by a single write. The entries are
            // spread out with few adjacent pairs, such as 16 and 17, 92 and 93, and 170 and 171.
            case 81:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index[16] = 10; Pcntr.Buf_Index[17] = 10; Pcntr.Buf_Index[22] = 10;
                Pcntr.Buf_Index[26] = 10; Pcntr.Buf_Index[29] = 10; Pcntr.Buf_Index[32] = 10;
                Pcntr.Buf_Index[36] = 10; Pcntr.Buf_Index[39] = 10; Pcntr.Buf_Index[42] = 10;
                Pcntr.Buf_Index[47] = 10; Pcntr.Buf_Index[50] = 10; Pcntr.Buf_Index[53] = 10;
                Pcntr.Buf_Index[56] = 10; Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[64] = 10;
                Pcntr.Buf_Index[66] = 10; Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[75] = 10;
                Pcntr.Buf_Index[78] = 10; Pcntr.Buf_Index[80] = 10; Pcntr.Buf_Index[84] = 10;
                Pcntr.Buf_Index[89] = 10; Pcntr.Buf_Index[92] = 10; Pcntr.Buf_Index[93] = 10;
                Pcntr.Buf_Index[98] = 10; Pcntr.Buf_Index[103] = 10; Pcntr.Buf_Index[106] = 10;
                Pcntr.Buf_Index[108] = 10; Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[117] = 10;
                Pcntr.Buf_Index[120] = 10; Pcntr.Buf_Index[122] = 10; Pcntr.Buf_Index[126] = 10;
                Pcntr.Buf_Index[131] = 10; Pcntr.Buf_Index[134] = 10; Pcntr.Buf_Index[137] = 10;
                Pcntr.Buf_Index[140] = 10; Pcntr.Buf_Index[145] = 10; Pcntr.Buf_Index[148] = 10;
                Pcntr.Buf_Index[151] = 10; Pcntr.Buf_Index[155] = 10; Pcntr.Buf_Index[158] = 10;
                Pcntr.Buf_Index[162] = 10; Pcntr.Buf_Index[166] = 10; Pcntr.Buf_Index[170] = 10;
                Pcntr.Buf_Index[171] = 10; Pcntr.Buf_Index[176] = 10; Pcntr.Buf_Index[180] = 10;
                break;
                
            // Level 82 clears the buffer and then writes only 10s. Short runs 33 to 36, 99 to 101
            // and 108 to 110 are the only loops.
            case 82:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 33; i <= 36; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 99; i <= 101; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 108; i <= 110; i++) Pcntr.Buf_Index[i] = 10;
                // These singles include pairs 4 and 5, 8 and 9, 48 and 49, 60 and 61, and 64 and
                // 65. From 116 to 163 many appear as adjacent pairs such as 120 and 121 and 134
                // and 135.
                Pcntr.Buf_Index[4] = 10; Pcntr.Buf_Index[5] = 10; Pcntr.Buf_Index[8] = 10;
                Pcntr.Buf_Index[9] = 10; Pcntr.Buf_Index[19] = 10; Pcntr.Buf_Index[22] = 10;
                Pcntr.Buf_Index[48] = 10; Pcntr.Buf_Index[49] = 10; Pcntr.Buf_Index[60] = 10;
                Pcntr.Buf_Index[61] = 10; Pcntr.Buf_Index[64] = 10; Pcntr.Buf_Index[65] = 10;
                Pcntr.Buf_Index[75] = 10; Pcntr.Buf_Index[78] = 10; Pcntr.Buf_Index[86] = 10;
                Pcntr.Buf_Index[90] = 10; Pcntr.Buf_Index[91] = 10; Pcntr.Buf_Index[95] = 10;
                Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[116] = 10; Pcntr.Buf_Index[117] = 10;
                Pcntr.Buf_Index[120] = 10; Pcntr.Buf_Index[121] = 10; Pcntr.Buf_Index[125] = 10;
                Pcntr.Buf_Index[126] = 10; Pcntr.Buf_Index[130] = 10; Pcntr.Buf_Index[131] = 10;
                Pcntr.Buf_Index[134] = 10; Pcntr.Buf_Index[135] = 10; Pcntr.Buf_Index[139] = 10;
                Pcntr.Buf_Index[140] = 10; Pcntr.Buf_Index[142] = 10; Pcntr.Buf_Index[144] = 10;
                Pcntr.Buf_Index[145] = 10; Pcntr.Buf_Index[148] = 10; Pcntr.Buf_Index[149] = 10;
                Pcntr.Buf_Index[151] = 10; Pcntr.Buf_Index[153] = 10; Pcntr.Buf_Index[155] = 10;
                Pcntr.Buf_Index[158] = 10; Pcntr.Buf_Index[159] = 10; Pcntr.Buf_Index[162] = 10;
                Pcntr.Buf_Index[163] = 10; Pcntr.Buf_Index[166] = 10;
                break;

            // Level 83 clears the buffer and then writes only 10s. Runs 182 to 184 and 193 to 195
            // set two groups at the top, and everything else is a single write.
            case 83:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 182; i <= 184; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 193; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                // Many singles step by 6: 15, 21, 27 and 29, 35, 41 and 99, 105, 111 and 113, 119,
                // 125. This gives spaced rows of 10s.
                Pcntr.Buf_Index[15] = 10; Pcntr.Buf_Index[21] = 10; Pcntr.Buf_Index[27] = 10;
                Pcntr.Buf_Index[29] = 10; Pcntr.Buf_Index[35] = 10; Pcntr.Buf_Index[41] = 10;
                Pcntr.Buf_Index[43] = 10; Pcntr.Buf_Index[46] = 10; Pcntr.Buf_Index[49] = 10;
                Pcntr.Buf_Index[52] = 10; Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[60] = 10;
                Pcntr.Buf_Index[66] = 10; Pcntr.Buf_Index[74] = 10; Pcntr.Buf_Index[80] = 10;
                Pcntr.Buf_Index[99] = 10; Pcntr.Buf_Index[105] = 10; Pcntr.Buf_Index[111] = 10;
                Pcntr.Buf_Index[113] = 10; Pcntr.Buf_Index[119] = 10; Pcntr.Buf_Index[125] = 10;
                Pcntr.Buf_Index[127] = 10; Pcntr.Buf_Index[130] = 10; Pcntr.Buf_Index[133] = 10;
                Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[139] = 10; Pcntr.Buf_Index[144] = 10;
                Pcntr.Buf_Index[150] = 10; Pcntr.Buf_Index[158] = 10; Pcntr.Buf_Index[164] = 10;
                break;

            // Level 84 clears the buffer and then writes only 10s. The two seven-long runs 91 to
            // 97 and 105 to 111 form the middle band.
            case 84:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 91; i <= 97; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 105; i <= 111; i++) Pcntr.Buf_Index[i] = 10;
                // Singles include the chain 4, 17, 30, 43, 56, 69, which steps by 13, and spaced
                // groups such as 82, 83, 84 and 124, 125, 126.
                Pcntr.Buf_Index[4] = 10; Pcntr.Buf_Index[17] = 10; Pcntr.Buf_Index[30] = 10;
                Pcntr.Buf_Index[34] = 10; Pcntr.Buf_Index[43] = 10; Pcntr.Buf_Index[47] = 10;
                Pcntr.Buf_Index[56] = 10; Pcntr.Buf_Index[60] = 10; Pcntr.Buf_Index[69] = 10;
                Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[73] = 10; Pcntr.Buf_Index[82] = 10;
                Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[87] = 10;
                Pcntr.Buf_Index[98] = 10; Pcntr.Buf_Index[101] = 10; Pcntr.Buf_Index[112] = 10;
                Pcntr.Buf_Index[115] = 10; Pcntr.Buf_Index[124] = 10; Pcntr.Buf_Index[125] = 10;
                Pcntr.Buf_Index[126] = 10; Pcntr.Buf_Index[130] = 10; Pcntr.Buf_Index[139] = 10;
                Pcntr.Buf_Index[141] = 10; Pcntr.Buf_Index[145] = 10; Pcntr.Buf_Index[156] = 10;
                Pcntr.Buf_Index[160] = 10; Pcntr.Buf_Index[171] = 10; Pcntr.Buf_Index[175] = 10;
                Pcntr.Buf_Index[186] = 10;
                break;

            // Level 85 clears the buffer and then sets every 10 by a single write. Values such as
            // 31, 38, 45, 52, 59, 66, 73 and 80 step by 7, and 115, 122, 129, 136, 143, 150, 157,
            // 164 continue the pattern.
            case 85:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index[5] = 10; Pcntr.Buf_Index[8] = 10; Pcntr.Buf_Index[17] = 10;
                Pcntr.Buf_Index[20] = 10; Pcntr.Buf_Index[21] = 10; Pcntr.Buf_Index[24] = 10;
                Pcntr.Buf_Index[31] = 10; Pcntr.Buf_Index[38] = 10; Pcntr.Buf_Index[45] = 10;
                Pcntr.Buf_Index[52] = 10; Pcntr.Buf_Index[59] = 10; Pcntr.Buf_Index[66] = 10;
                Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[73] = 10; Pcntr.Buf_Index[80] = 10;
                Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[85] = 10; Pcntr.Buf_Index[87] = 10;
                Pcntr.Buf_Index[90] = 10; Pcntr.Buf_Index[91] = 10; Pcntr.Buf_Index[94] = 10;
                Pcntr.Buf_Index[96] = 10; Pcntr.Buf_Index[99] = 10; Pcntr.Buf_Index[101] = 10;
                Pcntr.Buf_Index[104] = 10; Pcntr.Buf_Index[105] = 10; Pcntr.Buf_Index[108] = 10;
                Pcntr.Buf_Index[110] = 10; Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[115] = 10;
                Pcntr.Buf_Index[122] = 10; Pcntr.Buf_Index[125] = 10; Pcntr.Buf_Index[129] = 10;
                Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[143] = 10; Pcntr.Buf_Index[150] = 10;
                Pcntr.Buf_Index[157] = 10; Pcntr.Buf_Index[164] = 10; Pcntr.Buf_Index[174] = 10;
                Pcntr.Buf_Index[175] = 10; Pcntr.Buf_Index[187] = 10; Pcntr.Buf_Index[190] = 10;
                break;
                
            case 86:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 37; i <= 39; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 87; i <= 94; i++) Pcntr.Buf_Index[i] = 10;
                Pcntr.Buf_Index[6] = 10; Pcntr.Buf_Index[7] = 10; Pcntr.Buf_Index[19] = 10;
                Pcntr.Buf_Index[22] = 10; Pcntr.Buf_Index[24] = 10; Pcntr.Buf_Index[25] = 10;
                Pcntr.Buf_Index[32] = 10; Pcntr.Buf_Index[37] = 10; Pcntr.Buf_Index[38] = 10;
                Pcntr.Buf_Index[39] = 10; Pcntr.Buf_Index[45] = 10; Pcntr.Buf_Index[52] = 10;
                Pcntr.Buf_Index[53] = 10; Pcntr.Buf_Index[58] = 10; Pcntr.Buf_Index[67] = 10;
                // These singles include the chain 101, 108, 115, 122, 129, 136, 143, 150, 157,
                // 164, 171, 178, which steps by 7 from 101 up to 178.
                Pcntr.Buf_Index[71] = 10; Pcntr.Buf_Index[82] = 10; Pcntr.Buf_Index[84] = 10;
                Pcntr.Buf_Index[97] = 10; Pcntr.Buf_Index[101] = 10; Pcntr.Buf_Index[108] = 10;
                Pcntr.Buf_Index[115] = 10; Pcntr.Buf_Index[122] = 10; Pcntr.Buf_Index[129] = 10;
                Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[143] = 10; Pcntr.Buf_Index[150] = 10;
                Pcntr.Buf_Index[157] = 10; Pcntr.Buf_Index[164] = 10; Pcntr.Buf_Index[171] = 10;
                Pcntr.Buf_Index[178] = 10;
                break;

            // Level 87 clears the buffer and then writes only 10s. Twelve four-long runs come in
            // pairs six apart (18 to 21 and 24 to 27, 43 to 46 and 49 to 52), giving 48 entries
            // from loops.
            case 87:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 18; i <= 21; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 24; i <= 27; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 43; i <= 46; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 49; i <= 52; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 85; i <= 88; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 91; i <= 94; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 116; i <= 119; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 122; i <= 125; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 158; i <= 161; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 164; i <= 167; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 183; i <= 186; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 189; i <= 192; i++) Pcntr.Buf_Index[i] = 10;
                // The singles include the chain 15, 29 (14 apart) and 41, 55, 69, 83, 97, 111
                // (stepping by 14), plus 113, 127, 141, 155, 169 (also stepping by 14).
                Pcntr.Buf_Index[15] = 10; Pcntr.Buf_Index[29] = 10; Pcntr.Buf_Index[32] = 10;
                Pcntr.Buf_Index[35] = 10; Pcntr.Buf_Index[38] = 10; Pcntr.Buf_Index[41] = 10;
                Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[83] = 10;
                Pcntr.Buf_Index[97] = 10; Pcntr.Buf_Index[99] = 10; Pcntr.Buf_Index[102] = 10;
                Pcntr.Buf_Index[105] = 10; Pcntr.Buf_Index[108] = 10; Pcntr.Buf_Index[111] = 10;
                Pcntr.Buf_Index[113] = 10; Pcntr.Buf_Index[127] = 10; Pcntr.Buf_Index[141] = 10;
                Pcntr.Buf_Index[155] = 10; Pcntr.Buf_Index[169] = 10; Pcntr.Buf_Index[172] = 10;
                Pcntr.Buf_Index[175] = 10; Pcntr.Buf_Index[178] = 10; Pcntr.Buf_Index[181] = 10;
                Pcntr.Buf_Index[195] = 10;
                break;
                
            // Level 88 clears the buffer and then writes only 10s. The runs 57 to 61 and 64 to 68
            // leave 62 and 63 at 0, and 112 to 117 and 120 to 125 leave 118 and 119 at 0.
            case 88:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 3; i <= 10; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 57; i <= 61; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 64; i <= 68; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 112; i <= 117; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 120; i <= 125; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 171; i <= 173; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 176; i <= 178; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 182; i <= 184; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 193; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                // The singles 17, 24, 31, 38, 45, 52 step by 7, and 139 and 140 and 153 and 154
                // and 167 and 168 form a stack of pairs stepping by 14.
                Pcntr.Buf_Index[17] = 10; Pcntr.Buf_Index[24] = 10; Pcntr.Buf_Index[31] = 10;
                Pcntr.Buf_Index[38] = 10; Pcntr.Buf_Index[45] = 10; Pcntr.Buf_Index[52] = 10;
                Pcntr.Buf_Index[71] = 10; Pcntr.Buf_Index[82] = 10; Pcntr.Buf_Index[85] = 10;
                Pcntr.Buf_Index[96] = 10; Pcntr.Buf_Index[99] = 10; Pcntr.Buf_Index[110] = 10;
                Pcntr.Buf_Index[126] = 10; Pcntr.Buf_Index[139] = 10; Pcntr.Buf_Index[140] = 10;
                Pcntr.Buf_Index[153] = 10; Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[167] = 10;
                Pcntr.Buf_Index[168] = 10; Pcntr.Buf_Index[188] = 10; Pcntr.Buf_Index[189] = 10;
                Pcntr.Buf_Index[181] = 10;
                break;

            // Level 89 clears the buffer and then writes only 10s. The runs 0 to 4 and 9 to 13
            // leave 5 to 8 at 0, and 73 to 75 and 78 to 80 leave 76 and 77 at 0.
            case 89:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 4; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 9; i <= 13; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 73; i <= 75; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 78; i <= 80; i++) Pcntr.Buf_Index[i] = 10;
                // The singles 14, 27, 28, 41, 42, 55, 56, 69, 70, 83 alternate between steps of 13
                // and 1, building a narrow band near one edge of the buffer.
                Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[28] = 10;
                Pcntr.Buf_Index[41] = 10; Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[55] = 10;
                Pcntr.Buf_Index[56] = 10; Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[70] = 10;
                Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[87] = 10; Pcntr.Buf_Index[94] = 10;
                Pcntr.Buf_Index[101] = 10; Pcntr.Buf_Index[108] = 10; Pcntr.Buf_Index[132] = 10;
                Pcntr.Buf_Index[133] = 10; Pcntr.Buf_Index[168] = 10; Pcntr.Buf_Index[182] = 10;
                Pcntr.Buf_Index[172] = 10; Pcntr.Buf_Index[173] = 10; Pcntr.Buf_Index[187] = 10;
                Pcntr.Buf_Index[176] = 10; Pcntr.Buf_Index[177] = 10; Pcntr.Buf_Index[181] = 10;
                Pcntr.Buf_Index[190] = 10; Pcntr.Buf_Index[195] = 10;
                break;
                
            // Level 90 clears the buffer and then writes only 10s. The runs 89 to 92 and 187 to
            // 190 are the only loops.
            case 90:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 89; i <= 92; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 187; i <= 190; i++) Pcntr.Buf_Index[i] = 10;
                // These singles are almost all adjacent pairs, such as 20 and 21, 34 and 35, 48
                // and 49, and 62 and 63, which step by 14.
                Pcntr.Buf_Index[0] = 10; Pcntr.Buf_Index[1] = 10; Pcntr.Buf_Index[12] = 10;
                Pcntr.Buf_Index[13] = 10; Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[15] = 10;
                Pcntr.Buf_Index[20] = 10; Pcntr.Buf_Index[21] = 10; Pcntr.Buf_Index[26] = 10;
                Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[34] = 10; Pcntr.Buf_Index[35] = 10;
                Pcntr.Buf_Index[48] = 10; Pcntr.Buf_Index[49] = 10; Pcntr.Buf_Index[62] = 10;
                Pcntr.Buf_Index[63] = 10; Pcntr.Buf_Index[76] = 10; Pcntr.Buf_Index[77] = 10;
                Pcntr.Buf_Index[102] = 10; Pcntr.Buf_Index[103] = 10; Pcntr.Buf_Index[106] = 10;
                Pcntr.Buf_Index[107] = 10; Pcntr.Buf_Index[115] = 10; Pcntr.Buf_Index[116] = 10;
                Pcntr.Buf_Index[121] = 10; Pcntr.Buf_Index[122] = 10; Pcntr.Buf_Index[128] = 10;
                Pcntr.Buf_Index[129] = 10; Pcntr.Buf_Index[136] = 10; Pcntr.Buf_Index[137] = 10;
                Pcntr.Buf_Index[141] = 10; Pcntr.Buf_Index[142] = 10; Pcntr.Buf_Index[151] = 10;
                Pcntr.Buf_Index[152] = 10; Pcntr.Buf_Index[172] = 10; Pcntr.Buf_Index[173] = 10;
                Pcntr.Buf_Index[176] = 10; Pcntr.Buf_Index[177] = 10;
                break;

            // Level 91 clears the buffer and then writes only 10s. The runs 14 to 17, 19 to 22 and
            // 24 to 27 fill most of one band, leaving 18 and 23 at 0.
            case 91:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 14; i <= 17; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 19; i <= 22; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 24; i <= 27; i++) Pcntr.Buf_Index[i] = 10;
                // The singles form chains that step by 14, such as 31 and 45, 41, 55 and 69, and
                // 113, 127, 141, 155 and 169. The listing order is not sorted, which does not
                // affect the result.
                Pcntr.Buf_Index[31] = 10; Pcntr.Buf_Index[45] = 10; Pcntr.Buf_Index[58] = 10;
                Pcntr.Buf_Index[59] = 10; Pcntr.Buf_Index[72] = 10; Pcntr.Buf_Index[86] = 10;
                Pcntr.Buf_Index[36] = 10; Pcntr.Buf_Index[50] = 10; Pcntr.Buf_Index[64] = 10;
                Pcntr.Buf_Index[77] = 10; Pcntr.Buf_Index[91] = 10; Pcntr.Buf_Index[41] = 10;
                Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[82] = 10;
                Pcntr.Buf_Index[96] = 10; Pcntr.Buf_Index[100] = 10; Pcntr.Buf_Index[113] = 10;
                Pcntr.Buf_Index[127] = 10; Pcntr.Buf_Index[141] = 10; Pcntr.Buf_Index[155] = 10;
                Pcntr.Buf_Index[169] = 10; Pcntr.Buf_Index[105] = 10; Pcntr.Buf_Index[118] = 10;
                Pcntr.Buf_Index[132] = 10; Pcntr.Buf_Index[146] = 10; Pcntr.Buf_Index[160] = 10;
                Pcntr.Buf_Index[174] = 10; Pcntr.Buf_Index[123] = 10; Pcntr.Buf_Index[110] = 10;
                Pcntr.Buf_Index[137] = 10; Pcntr.Buf_Index[151] = 10; Pcntr.Buf_Index[165] = 10;
                Pcntr.Buf_Index[179] = 10;
                break;
                
            // Level 92 clears the buffer and then writes only 10s. The runs 51 to 55 and 163 to
            // 167 are the only loops.
            case 92:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 51; i <= 55; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 163; i <= 167; i++) Pcntr.Buf_Index[i] = 10;
                // The singles form chains that step by 14: 15, 29, 43, 57, 71, 85, 99 and 46, 60,
                // 74, 88. Further chains 113, 127, 141, 155, 169 and 102, 116, 130, 144, 158
                // follow.
                Pcntr.Buf_Index[15] = 10; Pcntr.Buf_Index[29] = 10; Pcntr.Buf_Index[43] = 10;
                Pcntr.Buf_Index[57] = 10; Pcntr.Buf_Index[71] = 10; Pcntr.Buf_Index[85] = 10;
                Pcntr.Buf_Index[99] = 10; Pcntr.Buf_Index[46] = 10; Pcntr.Buf_Index[60] = 10;
                Pcntr.Buf_Index[74] = 10; Pcntr.Buf_Index[88] = 10; Pcntr.Buf_Index[77] = 10;
                Pcntr.Buf_Index[91] = 10; Pcntr.Buf_Index[94] = 10; Pcntr.Buf_Index[113] = 10;
                Pcntr.Buf_Index[127] = 10; Pcntr.Buf_Index[141] = 10; Pcntr.Buf_Index[155] = 10;
                Pcntr.Buf_Index[169] = 10; Pcntr.Buf_Index[102] = 10; Pcntr.Buf_Index[116] = 10;
                Pcntr.Buf_Index[130] = 10; Pcntr.Buf_Index[144] = 10; Pcntr.Buf_Index[158] = 10;
                Pcntr.Buf_Index[105] = 10; Pcntr.Buf_Index[119] = 10; Pcntr.Buf_Index[133] = 10;
                Pcntr.Buf_Index[108] = 10; Pcntr.Buf_Index[122] = 10;
                break;

            // Level 93 clears the buffer and then writes four six-long runs at 74, 88, 102 and
            // 116, each 14 past the last, 24 entries at 10 in all. The layout is symmetric under i
            // to 195 minus i, since 74 to 79 mirrors 116 to 121 and 88 to 93 mirrors 102 to 107.
            case 93:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 74; i <= 79; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 88; i <= 93; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 102; i <= 107; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 116; i <= 121; i++) Pcntr.Buf_Index[i] = 10;
                break;

            // Level 94 clears the buffer and then writes only 10s, and the layout is symmetric
            // under i to 195 minus i. Runs give 60 entries and eight singles give 8 more, 68 in
            // total.
            case 94:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 13; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 44; i <= 53; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 74; i <= 79; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 116; i <= 121; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 142; i <= 151; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 182; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                // The singles pair off under the mirror: 70 with 125, 83 with 112, 84 with 111,
                // and 97 with 98.
                Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[84] = 10;
                Pcntr.Buf_Index[97] = 10; Pcntr.Buf_Index[98] = 10; Pcntr.Buf_Index[111] = 10;
                Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[125] = 10;
                break;

            // Level 95 clears the buffer and then writes only 10s. Runs such as 85 to 89 and 92 to
            // 96, and 113 to 117 and 120 to 124 leave gaps of two in the middle of each band.
            case 95:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 4; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 9; i <= 13; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 18; i <= 23; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 44; i <= 46; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 51; i <= 53; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 85; i <= 89; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 92; i <= 96; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 113; i <= 117; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 120; i <= 124; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 156; i <= 159; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 162; i <= 165; i++) Pcntr.Buf_Index[i] = 10;
                // The singles include the stack 42, 56, 70 and 55, 69, 83, which step by 14. The
                // stack 126, 140, 154 and 139, 153, 167 follows the same pattern lower down.
                Pcntr.Buf_Index[15] = 10; Pcntr.Buf_Index[26] = 10; Pcntr.Buf_Index[30] = 10;
                Pcntr.Buf_Index[39] = 10; Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[56] = 10;
                Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[55] = 10; Pcntr.Buf_Index[69] = 10;
                Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[126] = 10; Pcntr.Buf_Index[140] = 10;
                Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[139] = 10; Pcntr.Buf_Index[153] = 10;
                Pcntr.Buf_Index[167] = 10; Pcntr.Buf_Index[170] = 10; Pcntr.Buf_Index[179] = 10;
                Pcntr.Buf_Index[183] = 10; Pcntr.Buf_Index[186] = 10; Pcntr.Buf_Index[191] = 10;
                Pcntr.Buf_Index[194] = 10;
                break;

            // Level 96 clears the buffer and then sets 42 entries by single writes, in three
            // groups of 14. Each group has seven odd indexes followed by seven even ones. For
            // example, 15 to 27 odd then 28 to 40 even, 85 to 97 odd then 98 to 110 even, and 155
            // to 167 odd then 168 to 180 even.
            case 96:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index[15] = 10; Pcntr.Buf_Index[17] = 10; Pcntr.Buf_Index[19] = 10;
                Pcntr.Buf_Index[21] = 10; Pcntr.Buf_Index[23] = 10; Pcntr.Buf_Index[25] = 10;
                Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[28] = 10; Pcntr.Buf_Index[30] = 10;
                Pcntr.Buf_Index[32] = 10; Pcntr.Buf_Index[34] = 10; Pcntr.Buf_Index[36] = 10;
                Pcntr.Buf_Index[38] = 10; Pcntr.Buf_Index[40] = 10; Pcntr.Buf_Index[85] = 10;
                Pcntr.Buf_Index[87] = 10; Pcntr.Buf_Index[89] = 10; Pcntr.Buf_Index[91] = 10;
                Pcntr.Buf_Index[93] = 10; Pcntr.Buf_Index[95] = 10; Pcntr.Buf_Index[97] = 10;
                Pcntr.Buf_Index[98] = 10; Pcntr.Buf_Index[100] = 10; Pcntr.Buf_Index[102] = 10;
                Pcntr.Buf_Index[104] = 10; Pcntr.Buf_Index[106] = 10; Pcntr.Buf_Index[108] = 10;
                Pcntr.Buf_Index[110] = 10; Pcntr.Buf_Index[155] = 10; Pcntr.Buf_Index[157] = 10;
                Pcntr.Buf_Index[159] = 10; Pcntr.Buf_Index[161] = 10; Pcntr.Buf_Index[163] = 10;
                Pcntr.Buf_Index[165] = 10; Pcntr.Buf_Index[167] = 10; Pcntr.Buf_Index[168] = 10;
                Pcntr.Buf_Index[170] = 10; Pcntr.Buf_Index[172] = 10; Pcntr.Buf_Index[174] = 10;
                Pcntr.Buf_Index[176] = 10; Pcntr.Buf_Index[178] = 10; Pcntr.Buf_Index[180] = 10;
                break;
                
            // Level 97 clears the buffer and then writes only 10s. Runs 29 to 39, 71 to 78, 113 to
            // 120 and 155 to 165 set four bands.
            case 97:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 29; i <= 39; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 71; i <= 78; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 113; i <= 120; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 155; i <= 165; i++) Pcntr.Buf_Index[i] = 10;
                // The singles 53, 67, 81, 95 step by 14, and so do 109, 123, 137, 151. Indexes 92
                // and 106 add two more, 14 apart.
                Pcntr.Buf_Index[53] = 10; Pcntr.Buf_Index[67] = 10; Pcntr.Buf_Index[81] = 10;
                Pcntr.Buf_Index[95] = 10; Pcntr.Buf_Index[92] = 10; Pcntr.Buf_Index[106] = 10;
                Pcntr.Buf_Index[109] = 10; Pcntr.Buf_Index[123] = 10; Pcntr.Buf_Index[137] = 10;
                Pcntr.Buf_Index[151] = 10;
                break;

            // Level 98 clears the buffer and then sets 60 entries by single writes. These form ten
            // chains that step by 14: for example 14 to 98, 17 to 87, 112 to 168, and 110 to 180.
            // The first chain has seven entries, the chain from 112 has five, and the other eight
            // have six each.
            case 98:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index[14] = 10; Pcntr.Buf_Index[28] = 10; Pcntr.Buf_Index[42] = 10;
                Pcntr.Buf_Index[56] = 10; Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[84] = 10;
                Pcntr.Buf_Index[98] = 10; Pcntr.Buf_Index[17] = 10; Pcntr.Buf_Index[31] = 10;
                Pcntr.Buf_Index[45] = 10; Pcntr.Buf_Index[59] = 10; Pcntr.Buf_Index[73] = 10;
                Pcntr.Buf_Index[87] = 10; Pcntr.Buf_Index[20] = 10; Pcntr.Buf_Index[34] = 10;
                Pcntr.Buf_Index[48] = 10; Pcntr.Buf_Index[62] = 10; Pcntr.Buf_Index[76] = 10;
                Pcntr.Buf_Index[90] = 10; Pcntr.Buf_Index[23] = 10; Pcntr.Buf_Index[37] = 10;
                Pcntr.Buf_Index[51] = 10; Pcntr.Buf_Index[65] = 10; Pcntr.Buf_Index[79] = 10;
                Pcntr.Buf_Index[93] = 10; Pcntr.Buf_Index[26] = 10; Pcntr.Buf_Index[40] = 10;
                Pcntr.Buf_Index[54] = 10; Pcntr.Buf_Index[68] = 10; Pcntr.Buf_Index[82] = 10;
                Pcntr.Buf_Index[96] = 10; Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[126] = 10;
                Pcntr.Buf_Index[140] = 10; Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[168] = 10;
                Pcntr.Buf_Index[101] = 10; Pcntr.Buf_Index[115] = 10; Pcntr.Buf_Index[129] = 10;
                Pcntr.Buf_Index[143] = 10; Pcntr.Buf_Index[157] = 10; Pcntr.Buf_Index[171] = 10;
                Pcntr.Buf_Index[104] = 10; Pcntr.Buf_Index[118] = 10; Pcntr.Buf_Index[132] = 10;
                Pcntr.Buf_Index[146] = 10; Pcntr.Buf_Index[160] = 10; Pcntr.Buf_Index[174] = 10;
                Pcntr.Buf_Index[107] = 10; Pcntr.Buf_Index[121] = 10; Pcntr.Buf_Index[135] = 10;
                Pcntr.Buf_Index[149] = 10; Pcntr.Buf_Index[163] = 10; Pcntr.Buf_Index[177] = 10;
                Pcntr.Buf_Index[110] = 10; Pcntr.Buf_Index[124] = 10; Pcntr.Buf_Index[138] = 10;
                Pcntr.Buf_Index[152] = 10; Pcntr.Buf_Index[166] = 10; Pcntr.Buf_Index[180] = 10;
                break;

            // Level 99 clears the buffer and then writes only 10s, and the layout is symmetric
            // under i to 195 minus i. The runs 0 to 14 and 181 to 195 give 30 entries, and the
            // chains of singles stepping by 14 give 22 more, 52 in total.
            case 99:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                for (i = 0; i <= 14; i++) Pcntr.Buf_Index[i] = 10;
                for (i = 181; i <= 195; i++) Pcntr.Buf_Index[i] = 10;
                // The chains 28 to 98 and 27 to 97 each step by 14 and mirror 167 to 97 and 168 to
                // 98 under i to 195 minus i. Indexes 97 and 98 are mirror partners of each other.
                Pcntr.Buf_Index[28] = 10; Pcntr.Buf_Index[42] = 10; Pcntr.Buf_Index[56] = 10;
                Pcntr.Buf_Index[70] = 10; Pcntr.Buf_Index[84] = 10; Pcntr.Buf_Index[98] = 10;
                Pcntr.Buf_Index[27] = 10; Pcntr.Buf_Index[41] = 10; Pcntr.Buf_Index[55] = 10;
                Pcntr.Buf_Index[69] = 10; Pcntr.Buf_Index[83] = 10; Pcntr.Buf_Index[97] = 10;
                Pcntr.Buf_Index[112] = 10; Pcntr.Buf_Index[126] = 10; Pcntr.Buf_Index[140] = 10;
                Pcntr.Buf_Index[154] = 10; Pcntr.Buf_Index[168] = 10; Pcntr.Buf_Index[111] = 10;
                Pcntr.Buf_Index[125] = 10; Pcntr.Buf_Index[139] = 10; Pcntr.Buf_Index[153] = 10;
                Pcntr.Buf_Index[167] = 10;
                break;
                
            // Level 100 leaves every entry 0. It is the only numbered level that writes no 10s at
            // all.
            case 100:
                for (i = 0; i <= 195; i++) Pcntr.Buf_Index[i] = 0;
                break;
                
            // Any level value outside 1 to 100, including 0 or a negative number, makes no writes.
            // The buffer keeps whatever an earlier call or other code left in it.
            default:
                break;
        }
    }
}
