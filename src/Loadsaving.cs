/*
 * Restores 116 boolean flags in PlayerPrefsSaves.colors from integers stored in PlayerPrefs. Start
 * calls load once, which reads each key and turns it into a bool.
 */
using UnityEngine;

public class Loadsaving : MonoBehaviour
{
    /// <summary>
    /// This object must carry a PlayerPrefsSaves component, because load reads and writes its
    /// colors array.
    /// </summary>
    public GameObject playerprefsobject;
    // Use this for initialization
    public void Start()
    {
        load();
    }

    /// <summary>
    /// Each entry uses a key that is the literal text "colors[n]" with the same n as the array
    /// index, so any code that writes these keys must use the same spelling.
    /// </summary>
    public void load()
    {
        // The component is fetched on every call, so load can be run again later to reload all
        // flags.
        PlayerPrefsSaves saves = playerprefsobject.GetComponent<PlayerPrefsSaves>();
        // Any nonzero stored value becomes true and zero becomes false. A key that was never saved
        // reads as 0, so a fresh install loads every flag as false.
        saves.colors[0] = (PlayerPrefs.GetInt("colors[0]") == 0 ? false: true);
        saves.colors[1] = (PlayerPrefs.GetInt("colors[1]") == 0 ? false : true);
        saves.colors[2] = (PlayerPrefs.GetInt("colors[2]") == 0 ? false : true);
        saves.colors[3] = (PlayerPrefs.GetInt("colors[3]") == 0 ? false : true);
        saves.colors[4] = (PlayerPrefs.GetInt("colors[4]") == 0 ? false : true);
        saves.colors[5] = (PlayerPrefs.GetInt("colors[5]") == 0 ? false : true);
        saves.colors[6] = (PlayerPrefs.GetInt("colors[6]") == 0 ? false : true);
        saves.colors[7] = (PlayerPrefs.GetInt("colors[7]") == 0 ? false : true);
        saves.colors[8] = (PlayerPrefs.GetInt("colors[8]") == 0 ? false : true);
        // The index and the key number must match on every line; a mismatch would load one flag's
        // value into another slot.
        saves.colors[9] = (PlayerPrefs.GetInt("colors[9]") == 0 ? false : true);
        saves.colors[10] = (PlayerPrefs.GetInt("colors[10]") == 0 ? false : true);
        saves.colors[11] = (PlayerPrefs.GetInt("colors[11]") == 0 ? false : true);
        saves.colors[12] = (PlayerPrefs.GetInt("colors[12]") == 0 ? false : true);
        saves.colors[13] = (PlayerPrefs.GetInt("colors[13]") == 0 ? false : true);
        saves.colors[14] = (PlayerPrefs.GetInt("colors[14]") == 0 ? false : true);
        saves.colors[15] = (PlayerPrefs.GetInt("colors[15]") == 0 ? false : true);
        saves.colors[16] = (PlayerPrefs.GetInt("colors[16]") == 0 ? false : true);
        saves.colors[17] = (PlayerPrefs.GetInt("colors[17]") == 0 ? false : true);
        saves.colors[18] = (PlayerPrefs.GetInt("colors[18]") == 0 ? false : true);
        saves.colors[19] = (PlayerPrefs.GetInt("colors[19]") == 0 ? false : true);
        saves.colors[20] = (PlayerPrefs.GetInt("colors[20]") == 0 ? false : true);
        saves.colors[21] = (PlayerPrefs.GetInt("colors[21]") == 0 ? false : true);
        saves.colors[22] = (PlayerPrefs.GetInt("colors[22]") == 0 ? false : true);
        saves.colors[23] = (PlayerPrefs.GetInt("colors[23]") == 0 ? false : true);
        // Each line is independent, so a missing key in the middle affects only its own slot and
        // leaves the rest loaded.
        saves.colors[24] = (PlayerPrefs.GetInt("colors[24]") == 0 ? false : true);
        saves.colors[25] = (PlayerPrefs.GetInt("colors[25]") == 0 ? false : true);
        saves.colors[26] = (PlayerPrefs.GetInt("colors[26]") == 0 ? false : true);
        saves.colors[27] = (PlayerPrefs.GetInt("colors[27]") == 0 ? false : true);
        saves.colors[28] = (PlayerPrefs.GetInt("colors[28]") == 0 ? false : true);
        saves.colors[29] = (PlayerPrefs.GetInt("colors[29]") == 0 ? false : true);
        saves.colors[30] = (PlayerPrefs.GetInt("colors[30]") == 0 ? false : true);
        saves.colors[31] = (PlayerPrefs.GetInt("colors[31]") == 0 ? false : true);
        saves.colors[32] = (PlayerPrefs.GetInt("colors[32]") == 0 ? false : true);
        saves.colors[33] = (PlayerPrefs.GetInt("colors[33]") == 0 ? false : true);
        saves.colors[34] = (PlayerPrefs.GetInt("colors[34]") == 0 ? false : true);
        saves.colors[35] = (PlayerPrefs.GetInt("colors[35]") == 0 ? false : true);
        saves.colors[36] = (PlayerPrefs.GetInt("colors[36]") == 0 ? false : true);
        saves.colors[37] = (PlayerPrefs.GetInt("colors[37]") == 0 ? false : true);
        saves.colors[38] = (PlayerPrefs.GetInt("colors[38]") == 0 ? false : true);
        saves.colors[39] = (PlayerPrefs.GetInt("colors[39]") == 0 ? false : true);
        saves.colors[40] = (PlayerPrefs.GetInt("colors[40]") == 0 ? false : true);
        saves.colors[41] = (PlayerPrefs.GetInt("colors[41]") == 0 ? false : true);
        saves.colors[42] = (PlayerPrefs.GetInt("colors[42]") == 0 ? false : true);
        saves.colors[43] = (PlayerPrefs.GetInt("colors[43]") == 0 ? false : true);
        saves.colors[44] = (PlayerPrefs.GetInt("colors[44]") == 0 ? false : true);
        saves.colors[45] = (PlayerPrefs.GetInt("colors[45]") == 0 ? false : true);
        saves.colors[46] = (PlayerPrefs.GetInt("colors[46]") == 0 ? false : true);
        saves.colors[47] = (PlayerPrefs.GetInt("colors[47]") == 0 ? false : true);
        saves.colors[48] = (PlayerPrefs.GetInt("colors[48]") == 0 ? false : true);
        // The pattern is the same for every index, so adding a flag means adding one line with a
        // new index and key.
        saves.colors[49] = (PlayerPrefs.GetInt("colors[49]") == 0 ? false : true);
        saves.colors[50] = (PlayerPrefs.GetInt("colors[50]") == 0 ? false : true);
        saves.colors[51] = (PlayerPrefs.GetInt("colors[51]") == 0 ? false : true);
        saves.colors[52] = (PlayerPrefs.GetInt("colors[52]") == 0 ? false : true);
        saves.colors[53] = (PlayerPrefs.GetInt("colors[53]") == 0 ? false : true);
        saves.colors[54] = (PlayerPrefs.GetInt("colors[54]") == 0 ? false : true);
        saves.colors[55] = (PlayerPrefs.GetInt("colors[55]") == 0 ? false : true);
        saves.colors[56] = (PlayerPrefs.GetInt("colors[56]") == 0 ? false : true);
        saves.colors[57] = (PlayerPrefs.GetInt("colors[57]") == 0 ? false : true);
        saves.colors[58] = (PlayerPrefs.GetInt("colors[58]") == 0 ? false : true);
        saves.colors[59] = (PlayerPrefs.GetInt("colors[59]") == 0 ? false : true);
        saves.colors[60] = (PlayerPrefs.GetInt("colors[60]") == 0 ? false : true);
        saves.colors[61] = (PlayerPrefs.GetInt("colors[61]") == 0 ? false : true);
        saves.colors[62] = (PlayerPrefs.GetInt("colors[62]") == 0 ? false : true);
        saves.colors[63] = (PlayerPrefs.GetInt("colors[63]") == 0 ? false : true);
        saves.colors[64] = (PlayerPrefs.GetInt("colors[64]") == 0 ? false : true);
        saves.colors[65] = (PlayerPrefs.GetInt("colors[65]") == 0 ? false : true);
        saves.colors[66] = (PlayerPrefs.GetInt("colors[66]") == 0 ? false : true);
        saves.colors[67] = (PlayerPrefs.GetInt("colors[67]") == 0 ? false : true);
        saves.colors[68] = (PlayerPrefs.GetInt("colors[68]") == 0 ? false : true);
        saves.colors[69] = (PlayerPrefs.GetInt("colors[69]") == 0 ? false : true);
        saves.colors[70] = (PlayerPrefs.GetInt("colors[70]") == 0 ? false : true);
        saves.colors[71] = (PlayerPrefs.GetInt("colors[71]") == 0 ? false : true);
        saves.colors[72] = (PlayerPrefs.GetInt("colors[72]") == 0 ? false : true);
        saves.colors[73] = (PlayerPrefs.GetInt("colors[73]") == 0 ? false : true);
        // Only the values are replaced here; the array itself is not resized or reallocated.
        saves.colors[74] = (PlayerPrefs.GetInt("colors[74]") == 0 ? false : true);
        saves.colors[75] = (PlayerPrefs.GetInt("colors[75]") == 0 ? false : true);
        saves.colors[76] = (PlayerPrefs.GetInt("colors[76]") == 0 ? false : true);
        saves.colors[77] = (PlayerPrefs.GetInt("colors[77]") == 0 ? false : true);
        saves.colors[78] = (PlayerPrefs.GetInt("colors[78]") == 0 ? false : true);
        saves.colors[79] = (PlayerPrefs.GetInt("colors[79]") == 0 ? false : true);
        saves.colors[80] = (PlayerPrefs.GetInt("colors[80]") == 0 ? false : true);
        saves.colors[81] = (PlayerPrefs.GetInt("colors[81]") == 0 ? false : true);
        saves.colors[82] = (PlayerPrefs.GetInt("colors[82]") == 0 ? false : true);
        saves.colors[83] = (PlayerPrefs.GetInt("colors[83]") == 0 ? false : true);
        saves.colors[84] = (PlayerPrefs.GetInt("colors[84]") == 0 ? false : true);
        saves.colors[85] = (PlayerPrefs.GetInt("colors[85]") == 0 ? false : true);
        saves.colors[86] = (PlayerPrefs.GetInt("colors[86]") == 0 ? false : true);
        saves.colors[87] = (PlayerPrefs.GetInt("colors[87]") == 0 ? false : true);
        saves.colors[88] = (PlayerPrefs.GetInt("colors[88]") == 0 ? false : true);
        saves.colors[89] = (PlayerPrefs.GetInt("colors[89]") == 0 ? false : true);
        saves.colors[90] = (PlayerPrefs.GetInt("colors[90]") == 0 ? false : true);
        saves.colors[91] = (PlayerPrefs.GetInt("colors[91]") == 0 ? false : true);
        saves.colors[92] = (PlayerPrefs.GetInt("colors[92]") == 0 ? false : true);
        saves.colors[93] = (PlayerPrefs.GetInt("colors[93]") == 0 ? false : true);
        saves.colors[94] = (PlayerPrefs.GetInt("colors[94]") == 0 ? false : true);
        saves.colors[95] = (PlayerPrefs.GetInt("colors[95]") == 0 ? false : true);
        saves.colors[96] = (PlayerPrefs.GetInt("colors[96]") == 0 ? false : true);
        saves.colors[97] = (PlayerPrefs.GetInt("colors[97]") == 0 ? false : true);
        saves.colors[98] = (PlayerPrefs.GetInt("colors[98]") == 0 ? false : true);
        // Indices run continuously from 0, with none skipped, up to the last line.
        saves.colors[99] = (PlayerPrefs.GetInt("colors[99]") == 0 ? false : true);
        saves.colors[100] = (PlayerPrefs.GetInt("colors[100]") == 0 ? false : true);
        saves.colors[101] = (PlayerPrefs.GetInt("colors[101]") == 0 ? false : true);
        saves.colors[102] = (PlayerPrefs.GetInt("colors[102]") == 0 ? false : true);
        saves.colors[103] = (PlayerPrefs.GetInt("colors[103]") == 0 ? false : true);
        saves.colors[104] = (PlayerPrefs.GetInt("colors[104]") == 0 ? false : true);
        saves.colors[105] = (PlayerPrefs.GetInt("colors[105]") == 0 ? false : true);
        saves.colors[106] = (PlayerPrefs.GetInt("colors[106]") == 0 ? false : true);
        saves.colors[107] = (PlayerPrefs.GetInt("colors[107]") == 0 ? false : true);
        saves.colors[108] = (PlayerPrefs.GetInt("colors[108]") == 0 ? false : true);
        saves.colors[109] = (PlayerPrefs.GetInt("colors[109]") == 0 ? false : true);
        saves.colors[110] = (PlayerPrefs.GetInt("colors[110]") == 0 ? false : true);
        saves.colors[111] = (PlayerPrefs.GetInt("colors[111]") == 0 ? false : true);
        saves.colors[112] = (PlayerPrefs.GetInt("colors[112]") == 0 ? false : true);
        saves.colors[113] = (PlayerPrefs.GetInt("colors[113]") == 0 ? false : true);
        saves.colors[114] = (PlayerPrefs.GetInt("colors[114]") == 0 ? false : true);
        // The highest index is 115, so colors needs at least 116 elements or this line throws; any
        // elements past 115 are left unchanged.
        saves.colors[115] = (PlayerPrefs.GetInt("colors[115]") == 0 ? false : true);


    }
}
