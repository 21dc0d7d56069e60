/*
 * Persists 117 boolean flags between sessions through Unity's PlayerPrefs key-value store. The
 * flags live in the colors array of a PlayerPrefsSaves component found on playerprefsobject, and
 * this class keeps no copy of them itself. load reads one integer per flag under the keys
 * colors[0] through colors[116], turns each into a bool, and runs once from Start. save does the
 * reverse: it writes each bool as 1 or 0 under the same keys and then flushes the store to disk.
 * The two methods must use the same key strings and the same index range, or a saved flag comes
 * back in the wrong slot or not at all.
 */
using UnityEngine;

public class savecolors : MonoBehaviour
{
    public bool[] Colorid;
    /// <summary>
    /// Set in the Inspector. Both methods look up its PlayerPrefsSaves component on every call
    /// instead of caching it, so changing this reference at runtime redirects the next load or
    /// save. If it is unassigned or lacks that component, the first use of prefs throws before any
    /// key is read or written.
    /// </summary>
    public GameObject playerprefsobject; 

    // Start is called before the first frame update
    void Start()
    {
        // Because loading happens in Start, stored flags replace whatever the colors array held
        // from the Inspector. Components whose Start runs before this one still see the values
        // from before the load, since Unity does not fix the order in which objects run Start.
        load();
    }

    /// <summary>
    /// Public, so other code can reload on demand. Each call overwrites every slot from 0 to 116
    /// with what the store holds, which discards any changes to the array that were not saved. If
    /// the array is longer, slots at index 117 and above are left untouched.
    /// </summary>
    public void load()
    {
        // The colors array must have at least 117 elements. A shorter one throws
        // IndexOutOfRangeException partway through, leaving the lower slots already overwritten
        // and the rest unchanged.
        PlayerPrefsSaves prefs = playerprefsobject.GetComponent<PlayerPrefsSaves>();
       

        // GetInt returns 0 when a key has never been set, so a first run loads every flag as
        // false. Any nonzero stored value counts as true, not just 1. A stored 1 gives true, a
        // stored 0 or a missing key gives false, and a 5 written by other code would also give
        // true.
        prefs.colors[0] = PlayerPrefs.GetInt("colors[0]") != 0;
        prefs.colors[1] = PlayerPrefs.GetInt("colors[1]") != 0;
        prefs.colors[2] = PlayerPrefs.GetInt("colors[2]") != 0;
        prefs.colors[3] = PlayerPrefs.GetInt("colors[3]") != 0;
        prefs.colors[4] = PlayerPrefs.GetInt("colors[4]") != 0;
        prefs.colors[5] = PlayerPrefs.GetInt("colors[5]") != 0;
        prefs.colors[6] = PlayerPrefs.GetInt("colors[6]") != 0;
        prefs.colors[7] = PlayerPrefs.GetInt("colors[7]") != 0;
        prefs.colors[8] = PlayerPrefs.GetInt("colors[8]") != 0;
        prefs.colors[9] = PlayerPrefs.GetInt("colors[9]") != 0;
        // Keys are literal strings, not array accesses: the index is spelled out inside the text.
        // Renumbering the array index on a line without changing its key string, or the reverse,
        // silently moves that flag to another slot.
        prefs.colors[10] = PlayerPrefs.GetInt("colors[10]") != 0;
        prefs.colors[11] = PlayerPrefs.GetInt("colors[11]") != 0;
        prefs.colors[12] = PlayerPrefs.GetInt("colors[12]") != 0;
        prefs.colors[13] = PlayerPrefs.GetInt("colors[13]") != 0;
        prefs.colors[14] = PlayerPrefs.GetInt("colors[14]") != 0;
        prefs.colors[15] = PlayerPrefs.GetInt("colors[15]") != 0;
        prefs.colors[16] = PlayerPrefs.GetInt("colors[16]") != 0;
        prefs.colors[17] = PlayerPrefs.GetInt("colors[17]") != 0;
        prefs.colors[18] = PlayerPrefs.GetInt("colors[18]") != 0;
        prefs.colors[19] = PlayerPrefs.GetInt("colors[19]") != 0;
        prefs.colors[20] = PlayerPrefs.GetInt("colors[20]") != 0;
        prefs.colors[21] = PlayerPrefs.GetInt("colors[21]") != 0;
        prefs.colors[22] = PlayerPrefs.GetInt("colors[22]") != 0;
        prefs.colors[23] = PlayerPrefs.GetInt("colors[23]") != 0;
        prefs.colors[24] = PlayerPrefs.GetInt("colors[24]") != 0;
        prefs.colors[25] = PlayerPrefs.GetInt("colors[25]") != 0;
        prefs.colors[26] = PlayerPrefs.GetInt("colors[26]") != 0;
        prefs.colors[27] = PlayerPrefs.GetInt("colors[27]") != 0;
        prefs.colors[28] = PlayerPrefs.GetInt("colors[28]") != 0;
        prefs.colors[29] = PlayerPrefs.GetInt("colors[29]") != 0;
        prefs.colors[30] = PlayerPrefs.GetInt("colors[30]") != 0;
        prefs.colors[31] = PlayerPrefs.GetInt("colors[31]") != 0;
        prefs.colors[32] = PlayerPrefs.GetInt("colors[32]") != 0;
        prefs.colors[33] = PlayerPrefs.GetInt("colors[33]") != 0;
        prefs.colors[34] = PlayerPrefs.GetInt("colors[34]") != 0;
        prefs.colors[35] = PlayerPrefs.GetInt("colors[35]") != 0;
        prefs.colors[36] = PlayerPrefs.GetInt("colors[36]") != 0;
        prefs.colors[37] = PlayerPrefs.GetInt("colors[37]") != 0;
        prefs.colors[38] = PlayerPrefs.GetInt("colors[38]") != 0;
        prefs.colors[39] = PlayerPrefs.GetInt("colors[39]") != 0;
        prefs.colors[40] = PlayerPrefs.GetInt("colors[40]") != 0;
        prefs.colors[41] = PlayerPrefs.GetInt("colors[41]") != 0;
        prefs.colors[42] = PlayerPrefs.GetInt("colors[42]") != 0;
        prefs.colors[43] = PlayerPrefs.GetInt("colors[43]") != 0;
        prefs.colors[44] = PlayerPrefs.GetInt("colors[44]") != 0;
        prefs.colors[45] = PlayerPrefs.GetInt("colors[45]") != 0;
        prefs.colors[46] = PlayerPrefs.GetInt("colors[46]") != 0;
        prefs.colors[47] = PlayerPrefs.GetInt("colors[47]") != 0;
        prefs.colors[48] = PlayerPrefs.GetInt("colors[48]") != 0;
        prefs.colors[49] = PlayerPrefs.GetInt("colors[49]") != 0;
        prefs.colors[50] = PlayerPrefs.GetInt("colors[50]") != 0;
        prefs.colors[51] = PlayerPrefs.GetInt("colors[51]") != 0;
        prefs.colors[52] = PlayerPrefs.GetInt("colors[52]") != 0;
        prefs.colors[53] = PlayerPrefs.GetInt("colors[53]") != 0;
        prefs.colors[54] = PlayerPrefs.GetInt("colors[54]") != 0;
        prefs.colors[55] = PlayerPrefs.GetInt("colors[55]") != 0;
        prefs.colors[56] = PlayerPrefs.GetInt("colors[56]") != 0;
        prefs.colors[57] = PlayerPrefs.GetInt("colors[57]") != 0;
        prefs.colors[58] = PlayerPrefs.GetInt("colors[58]") != 0;
        prefs.colors[59] = PlayerPrefs.GetInt("colors[59]") != 0;
        prefs.colors[60] = PlayerPrefs.GetInt("colors[60]") != 0;
        prefs.colors[61] = PlayerPrefs.GetInt("colors[61]") != 0;
        prefs.colors[62] = PlayerPrefs.GetInt("colors[62]") != 0;
        prefs.colors[63] = PlayerPrefs.GetInt("colors[63]") != 0;
        prefs.colors[64] = PlayerPrefs.GetInt("colors[64]") != 0;
        prefs.colors[65] = PlayerPrefs.GetInt("colors[65]") != 0;
        prefs.colors[66] = PlayerPrefs.GetInt("colors[66]") != 0;
        prefs.colors[67] = PlayerPrefs.GetInt("colors[67]") != 0;
        prefs.colors[68] = PlayerPrefs.GetInt("colors[68]") != 0;
        prefs.colors[69] = PlayerPrefs.GetInt("colors[69]") != 0;
        prefs.colors[70] = PlayerPrefs.GetInt("colors[70]") != 0;
        prefs.colors[71] = PlayerPrefs.GetInt("colors[71]") != 0;
        prefs.colors[72] = PlayerPrefs.GetInt("colors[72]") != 0;
        prefs.colors[73] = PlayerPrefs.GetInt("colors[73]") != 0;
        prefs.colors[74] = PlayerPrefs.GetInt("colors[74]") != 0;
        prefs.colors[75] = PlayerPrefs.GetInt("colors[75]") != 0;
        prefs.colors[76] = PlayerPrefs.GetInt("colors[76]") != 0;
        prefs.colors[77] = PlayerPrefs.GetInt("colors[77]") != 0;
        prefs.colors[78] = PlayerPrefs.GetInt("colors[78]") != 0;
            // None of these lines depends on an earlier one, so the order of the reads does not
            // matter; only the match between each key and its index does.
            prefs.colors[79] = PlayerPrefs.GetInt("colors[79]") != 0;
            prefs.colors[80] = PlayerPrefs.GetInt("colors[80]") != 0;
            prefs.colors[81] = PlayerPrefs.GetInt("colors[81]") != 0;
            prefs.colors[82] = PlayerPrefs.GetInt("colors[82]") != 0;
            prefs.colors[83] = PlayerPrefs.GetInt("colors[83]") != 0;
            prefs.colors[84] = PlayerPrefs.GetInt("colors[84]") != 0;
            prefs.colors[85] = PlayerPrefs.GetInt("colors[85]") != 0;
            prefs.colors[86] = PlayerPrefs.GetInt("colors[86]") != 0;
            prefs.colors[87] = PlayerPrefs.GetInt("colors[87]") != 0;
            prefs.colors[88] = PlayerPrefs.GetInt("colors[88]") != 0;
            prefs.colors[89] = PlayerPrefs.GetInt("colors[89]") != 0;
            prefs.colors[90] = PlayerPrefs.GetInt("colors[90]") != 0;
            prefs.colors[91] = PlayerPrefs.GetInt("colors[91]") != 0;
            prefs.colors[92] = PlayerPrefs.GetInt("colors[92]") != 0;
            prefs.colors[93] = PlayerPrefs.GetInt("colors[93]") != 0;
            prefs.colors[94] = PlayerPrefs.GetInt("colors[94]") != 0;
            prefs.colors[95] = PlayerPrefs.GetInt("colors[95]") != 0;
            prefs.colors[96] = PlayerPrefs.GetInt("colors[96]") != 0;
            prefs.colors[97] = PlayerPrefs.GetInt("colors[97]") != 0;
            prefs.colors[98] = PlayerPrefs.GetInt("colors[98]") != 0;
            prefs.colors[99] = PlayerPrefs.GetInt("colors[99]") != 0;
            // From 100 up, the keys gain a third digit. PlayerPrefs matches keys as exact strings,
            // so colors[100] and colors[10] are separate entries even though they share a prefix.
            prefs.colors[100] = PlayerPrefs.GetInt("colors[100]") != 0;
            prefs.colors[101] = PlayerPrefs.GetInt("colors[101]") != 0;
            prefs.colors[102] = PlayerPrefs.GetInt("colors[102]") != 0;
            prefs.colors[103] = PlayerPrefs.GetInt("colors[103]") != 0;
            prefs.colors[104] = PlayerPrefs.GetInt("colors[104]") != 0;
            prefs.colors[105] = PlayerPrefs.GetInt("colors[105]") != 0;
            prefs.colors[106] = PlayerPrefs.GetInt("colors[106]") != 0;
            prefs.colors[107] = PlayerPrefs.GetInt("colors[107]") != 0;
            prefs.colors[108] = PlayerPrefs.GetInt("colors[108]") != 0;
            prefs.colors[109] = PlayerPrefs.GetInt("colors[109]") != 0;
            prefs.colors[110] = PlayerPrefs.GetInt("colors[110]") != 0;
            prefs.colors[111] = PlayerPrefs.GetInt("colors[111]") != 0;
            prefs.colors[112] = PlayerPrefs.GetInt("colors[112]") != 0;
            prefs.colors[113] = PlayerPrefs.GetInt("colors[113]") != 0;
            prefs.colors[114] = PlayerPrefs.GetInt("colors[114]") != 0;
            prefs.colors[115] = PlayerPrefs.GetInt("colors[115]") != 0;
            // Index 116 is the last slot read, which gives 117 flags in all. Extending the set
            // means adding a line here and a matching line in save, with identical key text.
            prefs.colors[116] = PlayerPrefs.GetInt("colors[116]") != 0;
        }


        /// <summary>
        /// Public and parameterless, so it can be wired to a UI event or called after the colors
        /// array changes. It writes the current state of all 117 slots, not just the ones that
        /// changed, and does not modify the array.
        /// </summary>
        public void save()
        {
            // The component is looked up fresh here too, so save writes from whichever
            // PlayerPrefsSaves playerprefsobject points to at call time. The same 117-element
            // minimum applies: a shorter array throws after the lower keys have been set in memory
            // but before Save flushes them.
            PlayerPrefsSaves prefs = playerprefsobject.GetComponent<PlayerPrefsSaves>();
            

            // PlayerPrefs has no bool type, so each flag is stored as an int: true becomes 1 and
            // false becomes 0. load maps these back exactly, so a save followed by a load leaves
            // every slot as it was.
            PlayerPrefs.SetInt("colors[0]", prefs.colors[0] ? 1 : 0);
            PlayerPrefs.SetInt("colors[1]", prefs.colors[1] ? 1 : 0);
            PlayerPrefs.SetInt("colors[2]", prefs.colors[2] ? 1 : 0);
            PlayerPrefs.SetInt("colors[3]", prefs.colors[3] ? 1 : 0);
            PlayerPrefs.SetInt("colors[4]", prefs.colors[4] ? 1 : 0);
            PlayerPrefs.SetInt("colors[5]", prefs.colors[5] ? 1 : 0);
            PlayerPrefs.SetInt("colors[6]", prefs.colors[6] ? 1 : 0);
            PlayerPrefs.SetInt("colors[7]", prefs.colors[7] ? 1 : 0);
            PlayerPrefs.SetInt("colors[8]", prefs.colors[8] ? 1 : 0);
            PlayerPrefs.SetInt("colors[9]", prefs.colors[9] ? 1 : 0);
            PlayerPrefs.SetInt("colors[10]", prefs.colors[10] ? 1 : 0);
            PlayerPrefs.SetInt("colors[11]", prefs.colors[11] ? 1 : 0);
            PlayerPrefs.SetInt("colors[12]", prefs.colors[12] ? 1 : 0);
            PlayerPrefs.SetInt("colors[13]", prefs.colors[13] ? 1 : 0);
            PlayerPrefs.SetInt("colors[14]", prefs.colors[14] ? 1 : 0);
            PlayerPrefs.SetInt("colors[15]", prefs.colors[15] ? 1 : 0);
            PlayerPrefs.SetInt("colors[16]", prefs.colors[16] ? 1 : 0);
            PlayerPrefs.SetInt("colors[17]", prefs.colors[17] ? 1 : 0);
            PlayerPrefs.SetInt("colors[18]", prefs.colors[18] ? 1 : 0);
            PlayerPrefs.SetInt("colors[19]", prefs.colors[19] ? 1 : 0);
            PlayerPrefs.SetInt("colors[20]", prefs.colors[20] ? 1 : 0);
            PlayerPrefs.SetInt("colors[21]", prefs.colors[21] ? 1 : 0);
            PlayerPrefs.SetInt("colors[22]", prefs.colors[22] ? 1 : 0);
            PlayerPrefs.SetInt("colors[23]", prefs.colors[23] ? 1 : 0);
            PlayerPrefs.SetInt("colors[24]", prefs.colors[24] ? 1 : 0);
            PlayerPrefs.SetInt("colors[25]", prefs.colors[25] ? 1 : 0);
            PlayerPrefs.SetInt("colors[26]", prefs.colors[26] ? 1 : 0);
            PlayerPrefs.SetInt("colors[27]", prefs.colors[27] ? 1 : 0);
            PlayerPrefs.SetInt("colors[28]", prefs.colors[28] ? 1 : 0);
            PlayerPrefs.SetInt("colors[29]", prefs.colors[29] ? 1 : 0);
            PlayerPrefs.SetInt("colors[30]", prefs.colors[30] ? 1 : 0);
            PlayerPrefs.SetInt("colors[31]", prefs.colors[31] ? 1 : 0);
            PlayerPrefs.SetInt("colors[32]", prefs.colors[32] ? 1 : 0);
            PlayerPrefs.SetInt("colors[33]", prefs.colors[33] ? 1 : 0);
            PlayerPrefs.SetInt("colors[34]", prefs.colors[34] ? 1 : 0);
            PlayerPrefs.SetInt("colors[35]", prefs.colors[35] ? 1 : 0);
            PlayerPrefs.SetInt("colors[36]", prefs.colors[36] ? 1 : 0);
            PlayerPrefs.SetInt("colors[37]", prefs.colors[37] ? 1 : 0);
            PlayerPrefs.SetInt("colors[38]", prefs.colors[38] ? 1 : 0);
            PlayerPrefs.SetInt("colors[39]", prefs.colors[39] ? 1 : 0);
            PlayerPrefs.SetInt("colors[40]", prefs.colors[40] ? 1 : 0);
            PlayerPrefs.SetInt("colors[41]", prefs.colors[41] ? 1 : 0);
            PlayerPrefs.SetInt("colors[42]", prefs.colors[42] ? 1 : 0);
            PlayerPrefs.SetInt("colors[43]", prefs.colors[43] ? 1 : 0);
            PlayerPrefs.SetInt("colors[44]", prefs.colors[44] ? 1 : 0);
            PlayerPrefs.SetInt("colors[45]", prefs.colors[45] ? 1 : 0);
            PlayerPrefs.SetInt("colors[46]", prefs.colors[46] ? 1 : 0);
            PlayerPrefs.SetInt("colors[47]", prefs.colors[47] ? 1 : 0);
            PlayerPrefs.SetInt("colors[48]", prefs.colors[48] ? 1 : 0);
            PlayerPrefs.SetInt("colors[49]", prefs.colors[49] ? 1 : 0);
            PlayerPrefs.SetInt("colors[50]", prefs.colors[50] ? 1 : 0);
            PlayerPrefs.SetInt("colors[51]", prefs.colors[51] ? 1 : 0);
            PlayerPrefs.SetInt("colors[52]", prefs.colors[52] ? 1 : 0);
            PlayerPrefs.SetInt("colors[53]", prefs.colors[53] ? 1 : 0);
            PlayerPrefs.SetInt("colors[54]", prefs.colors[54] ? 1 : 0);
            // SetInt replaces any existing value under a key rather than adding a new entry, so
            // repeated saves keep the store at one entry per flag.
            PlayerPrefs.SetInt("colors[55]", prefs.colors[55] ? 1 : 0);
            PlayerPrefs.SetInt("colors[56]", prefs.colors[56] ? 1 : 0);
            PlayerPrefs.SetInt("colors[57]", prefs.colors[57] ? 1 : 0);
            PlayerPrefs.SetInt("colors[58]", prefs.colors[58] ? 1 : 0);
            PlayerPrefs.SetInt("colors[59]", prefs.colors[59] ? 1 : 0);
            PlayerPrefs.SetInt("colors[60]", prefs.colors[60] ? 1 : 0);
            PlayerPrefs.SetInt("colors[61]", prefs.colors[61] ? 1 : 0);
            PlayerPrefs.SetInt("colors[62]", prefs.colors[62] ? 1 : 0);
            PlayerPrefs.SetInt("colors[63]", prefs.colors[63] ? 1 : 0);
            PlayerPrefs.SetInt("colors[64]", prefs.colors[64] ? 1 : 0);
            PlayerPrefs.SetInt("colors[65]", prefs.colors[65] ? 1 : 0);
            PlayerPrefs.SetInt("colors[66]", prefs.colors[66] ? 1 : 0);
            PlayerPrefs.SetInt("colors[67]", prefs.colors[67] ? 1 : 0);
            PlayerPrefs.SetInt("colors[68]", prefs.colors[68] ? 1 : 0);
            PlayerPrefs.SetInt("colors[69]", prefs.colors[69] ? 1 : 0);
            PlayerPrefs.SetInt("colors[70]", prefs.colors[70] ? 1 : 0);
            PlayerPrefs.SetInt("colors[71]", prefs.colors[71] ? 1 : 0);
            PlayerPrefs.SetInt("colors[72]", prefs.colors[72] ? 1 : 0);
            PlayerPrefs.SetInt("colors[73]", prefs.colors[73] ? 1 : 0);
            PlayerPrefs.SetInt("colors[74]", prefs.colors[74] ? 1 : 0);
            PlayerPrefs.SetInt("colors[75]", prefs.colors[75] ? 1 : 0);
            PlayerPrefs.SetInt("colors[76]", prefs.colors[76] ? 1 : 0);
            PlayerPrefs.SetInt("colors[77]", prefs.colors[77] ? 1 : 0);
            PlayerPrefs.SetInt("colors[78]", prefs.colors[78] ? 1 : 0);
            PlayerPrefs.SetInt("colors[79]", prefs.colors[79] ? 1 : 0);
            PlayerPrefs.SetInt("colors[80]", prefs.colors[80] ? 1 : 0);
            PlayerPrefs.SetInt("colors[81]", prefs.colors[81] ? 1 : 0);
            PlayerPrefs.SetInt("colors[82]", prefs.colors[82] ? 1 : 0);
            PlayerPrefs.SetInt("colors[83]", prefs.colors[83] ? 1 : 0);
            PlayerPrefs.SetInt("colors[84]", prefs.colors[84] ? 1 : 0);
            PlayerPrefs.SetInt("colors[85]", prefs.colors[85] ? 1 : 0);
            PlayerPrefs.SetInt("colors[86]", prefs.colors[86] ? 1 : 0);
            PlayerPrefs.SetInt("colors[87]", prefs.colors[87] ? 1 : 0);
            PlayerPrefs.SetInt("colors[88]", prefs.colors[88] ? 1 : 0);
            PlayerPrefs.SetInt("colors[89]", prefs.colors[89] ? 1 : 0);
            PlayerPrefs.SetInt("colors[90]", prefs.colors[90] ? 1 : 0);
            PlayerPrefs.SetInt("colors[91]", prefs.colors[91] ? 1 : 0);
            PlayerPrefs.SetInt("colors[92]", prefs.colors[92] ? 1 : 0);
            PlayerPrefs.SetInt("colors[93]", prefs.colors[93] ? 1 : 0);
            PlayerPrefs.SetInt("colors[94]", prefs.colors[94] ? 1 : 0);
            PlayerPrefs.SetInt("colors[95]", prefs.colors[95] ? 1 : 0);
            PlayerPrefs.SetInt("colors[96]", prefs.colors[96] ? 1 : 0);
            PlayerPrefs.SetInt("colors[97]", prefs.colors[97] ? 1 : 0);
            PlayerPrefs.SetInt("colors[98]", prefs.colors[98] ? 1 : 0);
            PlayerPrefs.SetInt("colors[99]", prefs.colors[99] ? 1 : 0);
            PlayerPrefs.SetInt("colors[100]", prefs.colors[100] ? 1 : 0);
            PlayerPrefs.SetInt("colors[101]", prefs.colors[101] ? 1 : 0);
            PlayerPrefs.SetInt("colors[102]", prefs.colors[102] ? 1 : 0);
            PlayerPrefs.SetInt("colors[103]", prefs.colors[103] ? 1 : 0);
            PlayerPrefs.SetInt("colors[104]", prefs.colors[104] ? 1 : 0);
            PlayerPrefs.SetInt("colors[105]", prefs.colors[105] ? 1 : 0);
            PlayerPrefs.SetInt("colors[106]", prefs.colors[106] ? 1 : 0);
            PlayerPrefs.SetInt("colors[107]", prefs.colors[107] ? 1 : 0);
            PlayerPrefs.SetInt("colors[108]", prefs.colors[108] ? 1 : 0);
            PlayerPrefs.SetInt("colors[109]", prefs.colors[109] ? 1 : 0);
            PlayerPrefs.SetInt("colors[110]", prefs.colors[110] ? 1 : 0);
            PlayerPrefs.SetInt("colors[111]", prefs.colors[111] ? 1 : 0);
            PlayerPrefs.SetInt("colors[112]", prefs.colors[112] ? 1 : 0);
            PlayerPrefs.SetInt("colors[113]", prefs.colors[113] ? 1 : 0);
            PlayerPrefs.SetInt("colors[114]", prefs.colors[114] ? 1 : 0);
            PlayerPrefs.SetInt("colors[115]", prefs.colors[115] ? 1 : 0);
            // This last key matches the last one load reads. If the two methods covered different
            // ranges, a slot saved here would never be read back, or a slot read there would
            // always fall back to 0.
            PlayerPrefs.SetInt("colors[116]", prefs.colors[116] ? 1 : 0);
            

            // SetInt only changes the in-memory store; Save writes it to disk now. Without this
            // call, Unity persists the values only when the application quits normally, so a crash
            // or forced close would lose them. Calling Save once after all 117 writes, rather than
            // after each one, keeps the disk write to one per save.
            PlayerPrefs.Save();

        }

    }
