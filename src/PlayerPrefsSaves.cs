/*
 * Keeps one on/off flag per color slot and mirrors those flags onto scene objects every frame, so
 * a true flag shows the object at the same index and a false flag hides it. savecolor is the entry
 * point that changes state. The first call for an index only sets its flag, which Update then
 * turns into a visible object. Any repeat call for that index pays a 50-coin reward instead. The
 * reward is added to the LootCoins component on the Lootcoins object, saved to PlayerPrefs under
 * the same key the purchase handler uses, and signalled by a reward logo shown for three seconds
 * through a single restartable coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls Update once per frame only while this component is enabled and its GameObject is
/// active, so the slot objects track the flags only while both hold. savecolor is public, so other
/// scripts or UI events can call it.
/// </summary>
public class PlayerPrefsSaves : MonoBehaviour
{
    /// <summary>
    /// One flag per slot, set in the Inspector or overwritten from JSON by SaveLoad.Load. Update
    /// reads indices 0 through 115, so the array must hold at least 116 entries, or Update throws
    /// an IndexOutOfRangeException at the first missing index every frame. Within this class only
    /// savecolor writes it, and only ever to true.
    /// </summary>
    public bool[] colors;
    /// <summary>
    /// Parallel to colors: entry i is the object shown or hidden by colors[i]. It also needs at
    /// least 116 entries, and each one must be assigned, because Update calls SetActive on every
    /// one of them each frame, whatever its flag says.
    /// </summary>
    public GameObject[] Area1Colors;

    /// <summary>
    /// Shown by TemporarilyActivate when a repeat savecolor call pays a reward, and hidden again
    /// after the delay; nothing else in this class touches it.
    /// </summary>
    public GameObject Rewardlogo;
    /// <summary>
    /// Must carry a LootCoins component; savecolor looks that component up on every reward rather
    /// than caching it.
    /// </summary>
    public GameObject Lootcoins;
    public GameObject playerprefsobject;
    /// <summary>
    /// Handle to the reward-logo coroutine that is running or was most recently started, kept so a
    /// new reward can cancel the old countdown. It is null until the first reward and is not
    /// cleared when the coroutine finishes.
    /// </summary>
    Coroutine rewardRoutine;

    /// <summary>
    /// Reconciles every slot object with its flag each frame, so a flag changed anywhere
    /// (savecolor, another script or a JSON load) shows up without any notification call. Two
    /// passes run: the first shows true slots and the second hides false ones. A bool is either
    /// true or false, so each index falls into exactly one branch per frame and the pass order does
    /// not change the outcome. For example, with colors[3] true and colors[4] false, Area1Colors[3]
    /// is set active and Area1Colors[4] inactive on every frame.
    /// </summary>
    void Update()
    {
        // Activation pass, in index order 0 to 115; a slot that is already active is simply set
        // active again each frame.
        if (colors[0] == true)
        {
            Area1Colors[0].SetActive(true);
        }

        if (colors[1] == true)
        {
            Area1Colors[1].SetActive(true);
        }
        if (colors[2] == true)
        {
            Area1Colors[2].SetActive(true);
        }
        if (colors[3] == true)
        {
            Area1Colors[3].SetActive(true);
        }
        if (colors[4] == true)
        {
            Area1Colors[4].SetActive(true);
        }
        if (colors[5] == true)
        {
            Area1Colors[5].SetActive(true);
        }
        if (colors[6] == true)
        {
            Area1Colors[6].SetActive(true);
        }
        if (colors[7] == true)
        {
            Area1Colors[7].SetActive(true);
        }
        if (colors[8] == true)
        {
            Area1Colors[8].SetActive(true);
        }
        if (colors[9] == true)
        {
            Area1Colors[9].SetActive(true);
        }
        if (colors[10] == true)
        {
            Area1Colors[10].SetActive(true);
        }
        if (colors[11] == true)
        {
            Area1Colors[11].SetActive(true);
        }
        if (colors[12] == true)
        {
            Area1Colors[12].SetActive(true);
        }
        if (colors[13] == true)
        {
            Area1Colors[13].SetActive(true);
        }
        if (colors[14] == true)
        {
            Area1Colors[14].SetActive(true);
        }
        if (colors[15] == true)
        {
            Area1Colors[15].SetActive(true);
        }
        if (colors[16] == true)
        {
            Area1Colors[16].SetActive(true);
        }
        if (colors[17] == true)
        {
            Area1Colors[17].SetActive(true);
        }
        if (colors[18] == true)
        {
            Area1Colors[18].SetActive(true);
        }
        if (colors[19] == true)
        {
            Area1Colors[19].SetActive(true);
        }
        if (colors[20] == true)
        {
            Area1Colors[20].SetActive(true);
        }
        if (colors[21] == true)
        {
            // An exception here ends Update for this frame, so every later index in both passes is
            // skipped. For example, an unassigned Area1Colors[21] leaves slots 22 to 115
            // unrefreshed and hides no slot at all that frame.
            Area1Colors[21].SetActive(true);
        }
        if (colors[22] == true)
        {
            Area1Colors[22].SetActive(true);
        }
        if (colors[23] == true)
        {
            Area1Colors[23].SetActive(true);
        }
        if (colors[24] == true)
        {
            Area1Colors[24].SetActive(true);
        }
        if (colors[25] == true)
        {
            Area1Colors[25].SetActive(true);
        }
        if (colors[26] == true)
        {
            Area1Colors[26].SetActive(true);
        }
        if (colors[27] == true)
        {
            Area1Colors[27].SetActive(true);
        }
        if (colors[28] == true)
        {
            Area1Colors[28].SetActive(true);
        }
        if (colors[29] == true)
        {
            Area1Colors[29].SetActive(true);
        }
        if (colors[30] == true)
        {
            Area1Colors[30].SetActive(true);
        }
        if (colors[31] == true)
        {
            Area1Colors[31].SetActive(true);
        }
        if (colors[32] == true)
        {
            Area1Colors[32].SetActive(true);
        }
        if (colors[33] == true)
        {
            Area1Colors[33].SetActive(true);
        }
        if (colors[34] == true)
        {
            Area1Colors[34].SetActive(true);
        }
        if (colors[35] == true)
        {
            Area1Colors[35].SetActive(true);
        }
        if (colors[36] == true)
        {
            Area1Colors[36].SetActive(true);
        }
        if (colors[37] == true)
        {
            Area1Colors[37].SetActive(true);
        }
        if (colors[38] == true)
        {
            Area1Colors[38].SetActive(true);
        }
        if (colors[39] == true)
        {
            Area1Colors[39].SetActive(true);
        }
        if (colors[40] == true)
        {
            Area1Colors[40].SetActive(true);
        }
        if (colors[41] == true)
        {
            Area1Colors[41].SetActive(true);
        }
        if (colors[42] == true)
        {
            Area1Colors[42].SetActive(true);
        }
        if (colors[43] == true)
        {
            Area1Colors[43].SetActive(true);
        }
        if (colors[44] == true)
        {
            Area1Colors[44].SetActive(true);
        }
        if (colors[45] == true)
        {
            Area1Colors[45].SetActive(true);
        }
        if (colors[46] == true)
        {
            Area1Colors[46].SetActive(true);
        }
        if (colors[47] == true)
        {
            Area1Colors[47].SetActive(true);
        }
        if (colors[48] == true)
        {
            Area1Colors[48].SetActive(true);
        }
        if (colors[49] == true)
        {
            Area1Colors[49].SetActive(true);
        }
        if (colors[50] == true)
        {
            Area1Colors[50].SetActive(true);
        }
        if (colors[51] == true)
        {
            Area1Colors[51].SetActive(true);
        }
        if (colors[52] == true)
        {
            Area1Colors[52].SetActive(true);
        }
        if (colors[53] == true)
        {
            Area1Colors[53].SetActive(true);
        }
        if (colors[54] == true)
        {
            Area1Colors[54].SetActive(true);
        }
        if (colors[55] == true)
        {
            Area1Colors[55].SetActive(true);
        }
        if (colors[56] == true)
        {
            Area1Colors[56].SetActive(true);
        }
        if (colors[57] == true)
        {
            Area1Colors[57].SetActive(true);
        }
        if (colors[58] == true)
        {
            Area1Colors[58].SetActive(true);
        }
        if (colors[59] == true)
        {
            Area1Colors[59].SetActive(true);
        }
        if (colors[60] == true)
        {
            Area1Colors[60].SetActive(true);
        }
        if (colors[61] == true)
        {
            Area1Colors[61].SetActive(true);
        }
        if (colors[62] == true)
        {
            Area1Colors[62].SetActive(true);
        }
        if (colors[63] == true)
        {
            Area1Colors[63].SetActive(true);
        }
        if (colors[64] == true)
        {
            Area1Colors[64].SetActive(true);
        }
        if (colors[65] == true)
        {
            Area1Colors[65].SetActive(true);
        }
        if (colors[66] == true)
        {
            Area1Colors[66].SetActive(true);
        }
        if (colors[67] == true)
        {
            Area1Colors[67].SetActive(true);
        }
        if (colors[68] == true)
        {
            Area1Colors[68].SetActive(true);
        }
        if (colors[69] == true)
        {
            Area1Colors[69].SetActive(true);
        }
        if (colors[70] == true)
        {
            Area1Colors[70].SetActive(true);
        }
        if (colors[71] == true)
        {
            Area1Colors[71].SetActive(true);
        }
        if (colors[72] == true)
        {
            Area1Colors[72].SetActive(true);
        }
        if (colors[73] == true)
        {
            Area1Colors[73].SetActive(true);
        }
        if (colors[74] == true)
        {
            Area1Colors[74].SetActive(true);
        }
        if (colors[75] == true)
        {
            Area1Colors[75].SetActive(true);
        }
        if (colors[76] == true)
        {
            Area1Colors[76].SetActive(true);
        }
        if (colors[77] == true)
        {
            Area1Colors[77].SetActive(true);
        }
        if (colors[78] == true)
        {
            Area1Colors[78].SetActive(true);
        }
        if (colors[79] == true)
        {
            Area1Colors[79].SetActive(true);
        }
        if (colors[80] == true)
        {
            Area1Colors[80].SetActive(true);
        }
        if (colors[81] == true)
        {
            Area1Colors[81].SetActive(true);
        }
        if (colors[82] == true)
        {
            Area1Colors[82].SetActive(true);
        }
        if (colors[83] == true)
        {
            Area1Colors[83].SetActive(true);
        }
        if (colors[84] == true)
        {
            Area1Colors[84].SetActive(true);
        }
        if (colors[85] == true)
        {
            Area1Colors[85].SetActive(true);
        }
        if (colors[86] == true)
        {
            Area1Colors[86].SetActive(true);
        }
        if (colors[87] == true)
        {
            Area1Colors[87].SetActive(true);
        }
        if (colors[88] == true)
        {
            Area1Colors[88].SetActive(true);
        }
        if (colors[89] == true)
        {
            Area1Colors[89].SetActive(true);
        }
        if (colors[90] == true)
        {
            Area1Colors[90].SetActive(true);
        }
        if (colors[91] == true)
        {
            Area1Colors[91].SetActive(true);
        }
        if (colors[92] == true)
        {
            Area1Colors[92].SetActive(true);
        }
        if (colors[93] == true)
        {
            Area1Colors[93].SetActive(true);
        }
        if (colors[94] == true)
        {
            Area1Colors[94].SetActive(true);
        }
        if (colors[95] == true)
        {
            Area1Colors[95].SetActive(true);
        }
        if (colors[96] == true)
        {
            Area1Colors[96].SetActive(true);
        }
        if (colors[97] == true)
        {
            Area1Colors[97].SetActive(true);
        }
        if (colors[98] == true)
        {
            Area1Colors[98].SetActive(true);
        }
        if (colors[99] == true)
        {
            Area1Colors[99].SetActive(true);
        }
        if (colors[100] == true)
        {
            Area1Colors[100].SetActive(true);
        }
        if (colors[101] == true)
        {
            Area1Colors[101].SetActive(true);
        }
        if (colors[102] == true)
        {
            Area1Colors[102].SetActive(true);
        }
        if (colors[103] == true)
        {
            Area1Colors[103].SetActive(true);
        }
        if (colors[104] == true)
        {
            Area1Colors[104].SetActive(true);
        }
        if (colors[105] == true)
        {
            Area1Colors[105].SetActive(true);
        }
        if (colors[106] == true)
        {
            Area1Colors[106].SetActive(true);
        }
        if (colors[107] == true)
        {
            Area1Colors[107].SetActive(true);
        }
        if (colors[108] == true)
        {
            Area1Colors[108].SetActive(true);
        }
        if (colors[109] == true)
        {
            Area1Colors[109].SetActive(true);
        }
        if (colors[110] == true)
        {
            Area1Colors[110].SetActive(true);
        }
        if (colors[111] == true)
        {
            Area1Colors[111].SetActive(true);
        }
        if (colors[112] == true)
        {
            Area1Colors[112].SetActive(true);
        }
        if(colors[113] == true)
        {
            Area1Colors[113].SetActive(true);
        }
        if (colors[114] == true)
        {
            Area1Colors[114].SetActive(true);
        }
        // Index 115 is the last slot driven. Entries in colors or Area1Colors beyond it are never
        // read, shown or hidden, so adding a slot means adding a check both here and in the
        // deactivation pass below.
        if (colors[115] == true)
        {
            Area1Colors[115].SetActive(true);
        }
            // Deactivation pass over the same 116 indices: a slot whose flag is false is hidden on
            // every frame, so an object switched on by other means is switched back off the next
            // time Update runs. savecolor never sets a flag back to false, so hiding a slot that
            // is showing takes another writer of colors, such as SaveLoad.Load.
            if (colors[0] == false)
            {
                Area1Colors[0].SetActive(false);
            }

            if (colors[1] == false)
            {
                Area1Colors[1].SetActive(false);
            }
            if (colors[2] == false)
            {
                Area1Colors[2].SetActive(false);
            }
            if (colors[3] == false)
            {
                Area1Colors[3].SetActive(false);
            }
            if (colors[4] == false)
            {
                Area1Colors[4].SetActive(false);
            }
            if (colors[5] == false)
            {
                Area1Colors[5].SetActive(false);
            }
            if (colors[6] == false)
            {
                Area1Colors[6].SetActive(false);
            }
            if (colors[7] == false)
            {
                Area1Colors[7].SetActive(false);
            }
            if (colors[8] == false)
            {
                Area1Colors[8].SetActive(false);
            }
            if (colors[9] == false)
            {
                Area1Colors[9].SetActive(false);
            }
            if (colors[10] == false)
            {
                Area1Colors[10].SetActive(false);
            }
            if (colors[11] == false)
            {
                Area1Colors[11].SetActive(false);
            }
            if (colors[12] == false)
            {
                Area1Colors[12].SetActive(false);
            }
            if (colors[13] == false)
            {
                Area1Colors[13].SetActive(false);
            }
            if (colors[14] == false)
            {
                Area1Colors[14].SetActive(false);
            }
            if (colors[15] == false)
            {
                Area1Colors[15].SetActive(false);
            }
            if (colors[16] == false)
            {
                Area1Colors[16].SetActive(false);
            }
            if (colors[17] == false)
            {
                Area1Colors[17].SetActive(false);
            }
            if (colors[18] == false)
            {
                Area1Colors[18].SetActive(false);
            }
            if (colors[19] == false)
            {
                Area1Colors[19].SetActive(false);
            }
            if (colors[20] == false)
            {
                Area1Colors[20].SetActive(false);
            }
            if (colors[21] == false)
            {
                Area1Colors[21].SetActive(false);
            }
            if (colors[22] == false)
            {
                Area1Colors[22].SetActive(false);
            }
            if (colors[23] == false)
            {
                Area1Colors[23].SetActive(false);
            }
            if (colors[24] == false)
            {
                Area1Colors[24].SetActive(false);
            }
            if (colors[25] == false)
            {
                Area1Colors[25].SetActive(false);
            }
            if (colors[26] == false)
            {
                Area1Colors[26].SetActive(false);
            }
            if (colors[27] == false)
            {
                Area1Colors[27].SetActive(false);
            }
            if (colors[28] == false)
            {
                Area1Colors[28].SetActive(false);
            }
            if (colors[29] == false)
            {
                Area1Colors[29].SetActive(false);
            }
            if (colors[30] == false)
            {
                Area1Colors[30].SetActive(false);
            }
            if (colors[31] == false)
            {
                Area1Colors[31].SetActive(false);
            }
            if (colors[32] == false)
            {
                Area1Colors[32].SetActive(false);
            }
            if (colors[33] == false)
            {
                Area1Colors[33].SetActive(false);
            }
            if (colors[34] == false)
            {
                Area1Colors[34].SetActive(false);
            }
            if (colors[35] == false)
            {
                Area1Colors[35].SetActive(false);
            }
            if (colors[36] == false)
            {
                Area1Colors[36].SetActive(false);
            }
            if (colors[37] == false)
            {
                Area1Colors[37].SetActive(false);
            }
            if (colors[38] == false)
            {
                Area1Colors[38].SetActive(false);
            }
            if (colors[39] == false)
            {
                Area1Colors[39].SetActive(false);
            }
            if (colors[40] == false)
            {
                Area1Colors[40].SetActive(false);
            }
            if (colors[41] == false)
            {
                Area1Colors[41].SetActive(false);
            }
            if (colors[42] == false)
            {
                Area1Colors[42].SetActive(false);
            }
            if (colors[43] == false)
            {
                Area1Colors[43].SetActive(false);
            }
            if (colors[44] == false)
            {
                Area1Colors[44].SetActive(false);
            }
            if (colors[45] == false)
            {
                Area1Colors[45].SetActive(false);
            }
            if (colors[46] == false)
            {
                Area1Colors[46].SetActive(false);
            }
            if (colors[47] == false)
            {
                Area1Colors[47].SetActive(false);
            }
            if (colors[48] == false)
            {
                Area1Colors[48].SetActive(false);
            }
            if (colors[49] == false)
            {
                Area1Colors[49].SetActive(false);
            }
            if (colors[50] == false)
            {
                Area1Colors[50].SetActive(false);
            }
            if (colors[51] == false)
            {
                Area1Colors[51].SetActive(false);
            }
            if (colors[52] == false)
            {
                Area1Colors[52].SetActive(false);
            }
            if (colors[53] == false)
            {
                Area1Colors[53].SetActive(false);
            }
            if (colors[54] == false)
            {
                Area1Colors[54].SetActive(false);
            }
            if (colors[55] == false)
            {
                Area1Colors[55].SetActive(false);
            }
            if (colors[56] == false)
            {
                Area1Colors[56].SetActive(false);
            }
            if (colors[57] == false)
            {
                Area1Colors[57].SetActive(false);
            }
            if (colors[58] == false)
            {
                Area1Colors[58].SetActive(false);
            }
            if (colors[59] == false)
            {
                Area1Colors[59].SetActive(false);
            }
            if (colors[60] == false)
            {
                Area1Colors[60].SetActive(false);
            }
            if (colors[61] == false)
            {
                Area1Colors[61].SetActive(false);
            }
            if (colors[62] == false)
            {
                Area1Colors[62].SetActive(false);
            }
            if (colors[63] == false)
            {
                Area1Colors[63].SetActive(false);
            }
            if (colors[64] == false)
            {
                Area1Colors[64].SetActive(false);
            }
            if (colors[65] == false)
            {
                Area1Colors[65].SetActive(false);
            }
            if (colors[66] == false)
            {
                Area1Colors[66].SetActive(false);
            }
            if (colors[67] == false)
            {
                Area1Colors[67].SetActive(false);
            }
            if (colors[68] == false)
            {
                Area1Colors[68].SetActive(false);
            }
            if (colors[69] == false)
            {
                Area1Colors[69].SetActive(false);
            }
            if (colors[70] == false)
            {
                Area1Colors[70].SetActive(false);
            }
            if (colors[71] == false)
            {
                Area1Colors[71].SetActive(false);
            }
            if (colors[72] == false)
            {
                Area1Colors[72].SetActive(false);
            }
            if (colors[73] == false)
            {
                Area1Colors[73].SetActive(false);
            }
            if (colors[74] == false)
            {
                Area1Colors[74].SetActive(false);
            }
            if (colors[75] == false)
            {
                Area1Colors[75].SetActive(false);
            }
            if (colors[76] == false)
            {
                Area1Colors[76].SetActive(false);
            }
            if (colors[77] == false)
            {
                Area1Colors[77].SetActive(false);
            }
            if (colors[78] == false)
            {
                Area1Colors[78].SetActive(false);
            }
            if (colors[79] == false)
            {
                Area1Colors[79].SetActive(false);
            }
            if (colors[80] == false)
            {
                Area1Colors[80].SetActive(false);
            }
            if (colors[81] == false)
            {
                Area1Colors[81].SetActive(false);
            }
            if (colors[82] == false)
            {
                Area1Colors[82].SetActive(false);
            }
            if (colors[83] == false)
            {
                Area1Colors[83].SetActive(false);
            }
            if (colors[84] == false)
            {
                Area1Colors[84].SetActive(false);
            }
            if (colors[85] == false)
            {
                Area1Colors[85].SetActive(false);
            }
            if (colors[86] == false)
            {
                Area1Colors[86].SetActive(false);
            }
            if (colors[87] == false)
            {
                Area1Colors[87].SetActive(false);
            }
            if (colors[88] == false)
            {
                Area1Colors[88].SetActive(false);
            }
            if (colors[89] == false)
            {
                Area1Colors[89].SetActive(false);
            }
            if (colors[90] == false)
            {
                Area1Colors[90].SetActive(false);
            }
            if (colors[91] == false)
            {
                Area1Colors[91].SetActive(false);
            }
            if (colors[92] == false)
            {
                Area1Colors[92].SetActive(false);
            }
            if (colors[93] == false)
            {
                Area1Colors[93].SetActive(false);
            }
            if (colors[94] == false)
            {
                Area1Colors[94].SetActive(false);
            }
            if (colors[95] == false)
            {
                Area1Colors[95].SetActive(false);
            }
            if (colors[96] == false)
            {
                Area1Colors[96].SetActive(false);
            }
            if (colors[97] == false)
            {
                Area1Colors[97].SetActive(false);
            }
            if (colors[98] == false)
            {
                Area1Colors[98].SetActive(false);
            }
            if (colors[99] == false)
            {
                Area1Colors[99].SetActive(false);
            }
            if (colors[100] == false)
            {
                Area1Colors[100].SetActive(false);
            }
            if (colors[101] == false)
            {
                Area1Colors[101].SetActive(false);
            }
            if (colors[102] == false)
            {
                Area1Colors[102].SetActive(false);
            }
            if (colors[103] == false)
            {
                Area1Colors[103].SetActive(false);
            }
            if (colors[104] == false)
            {
                Area1Colors[104].SetActive(false);
            }
            if (colors[105] == false)
            {
                Area1Colors[105].SetActive(false);
            }
            if (colors[106] == false)
            {
                Area1Colors[106].SetActive(false);
            }
            if (colors[107] == false)
            {
                Area1Colors[107].SetActive(false);
            }
            if (colors[108] == false)
            {
                Area1Colors[108].SetActive(false);
            }
            if (colors[109] == false)
            {
                Area1Colors[109].SetActive(false);
            }
            if (colors[110] == false)
            {
                Area1Colors[110].SetActive(false);
            }
            if (colors[111] == false)
            {
                Area1Colors[111].SetActive(false);
            }
            if (colors[112] == false)
            {
                Area1Colors[112].SetActive(false);
            }
            if (colors[113] == false)
            {
                Area1Colors[113].SetActive(false);
            }
            if (colors[114] == false)
            {
                Area1Colors[114].SetActive(false);
            }
            // Last check of the deactivation pass; its index must match the last index of the
            // activation pass so that both passes cover every slot.
            if (colors[115] == false)
            {
                Area1Colors[115].SetActive(false);
            }
    }

    /// <summary>
    /// Records that slot colornumber has been found, or rewards a repeat find. colornumber must lie
    /// between 0 and colors.Length - 1, otherwise the array access throws before any state changes.
    /// On the first call for index 7, colors[7] goes from false to true and nothing else happens;
    /// Area1Colors[7] appears at the next Update. Every later call for index 7 takes the else
    /// branch and pays 50 coins each time, with no limit on how often.
    /// </summary>
    public void savecolor(int colornumber)
    {
        if (colors[colornumber] == false)
        {
            // Only the flag is set here: Update shows the object, not this method, and the first
            // find pays no coins.
            colors[colornumber] = true;
        }
        else
        {
            // On a repeat find, the logo countdown is restarted before the coins are touched.
            // Stopping any earlier reward coroutine that is still waiting keeps its delayed
            // SetActive(false) from hiding the logo early. With rewards at 0 s and 2 s, the logo
            // stays up until 5 s rather than vanishing at 3 s.
            if (rewardRoutine != null)
            {
                // Cancels only the stored coroutine; the logo itself stays active, and the
                // coroutine started next sets it active again anyway.
                StopCoroutine(rewardRoutine);
            }
            // StartCoroutine runs TemporarilyActivate up to its first yield straight away, so the
            // logo is already active when this line returns. The handle is stored so that the next
            // repeat find can cancel this countdown.
            rewardRoutine = StartCoroutine(TemporarilyActivate(3.0f));
            // If Lootcoins carries no LootCoins component, the next line throws and no coins are
            // added or saved, even though the logo from the line above is already showing.
            LootCoins savecoinscript = Lootcoins.GetComponent<LootCoins>();
            // The in-memory total is the source for everything saved and displayed below; for
            // example, a total of 200 becomes 250. The addition is unchecked int arithmetic, so it
            // wraps past int.MaxValue rather than throwing.
            savecoinscript.FINALLoot_Coins = savecoinscript.FINALLoot_Coins + 50;
            // Stored under the key FINALLoot_Coins, the same key Purchaser.ProcessPurchase writes
            // after a purchase, so rewards and bought coins build up in one saved total.
            PlayerPrefs.SetInt("FINALLoot_Coins", savecoinscript.FINALLoot_Coins);
            // Writes PlayerPrefs to disk now rather than waiting for the application to quit, so
            // the reward survives a crash or forced close right after it is paid.
            PlayerPrefs.Save();
            // Both coin labels get the same plain decimal total, for example "250", which keeps
            // them in step with the value just saved.
            savecoinscript.LootCoinsText2.text = $"{savecoinscript.FINALLoot_Coins}";
            savecoinscript.LootCoinsText.text = $"{savecoinscript.FINALLoot_Coins}";
        }
    }

        /// <summary>
        /// Shows the reward logo for duration seconds of scaled game time and then hides it.
        /// WaitForSeconds follows Time.timeScale, so with a timeScale of 0 the logo stays visible
        /// until time resumes. The coroutine runs on this component, so deactivating this
        /// GameObject or destroying the component stops the countdown and leaves the logo showing.
        /// </summary>
        IEnumerator TemporarilyActivate(float duration)
        {
            Rewardlogo.SetActive(true);
            yield return new WaitForSeconds(duration);
            // Runs only if no newer reward stopped this coroutine; a stopped coroutine never
            // reaches this line, so the newest coroutine alone decides when the logo is hidden.
            Rewardlogo.SetActive(false);
        }
}
