/*
 * Swaps the material on a list of scene objects to one picked by index from a material list, and
 * remembers each pick as a row of boolean flags with one true entry. Three flag arrays hold
 * separate picks, and the booleans a1, a2 and a3 choose which arrays a call reads and writes.
 * changearea1color stores a new index in each enabled array and repaints the active objects at
 * once. applycostumcolors repaints from whatever the arrays already hold and does not change them.
 * Both methods walk the same object list once per enabled array, in a1, a2, a3 order, so when
 * several flags are on, the last enabled array decides the material that stays.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// All state is set in the inspector. Neither method creates or resizes an array, so every array
/// must already have its size in the scene before either method runs.
/// </summary>
public class Change_colors : MonoBehaviour {
	/// <summary>
	/// These are the objects whose Renderer material is replaced. Each entry must be assigned and
	/// must carry a Renderer, because the loops read activeInHierarchy and then set
	/// GetComponent&lt;Renderer&gt;().material with no null check. An entry with no Renderer makes
	/// that assignment throw NullReferenceException.
	/// </summary>
	public GameObject[] Areas1 ;
	/// <summary>
	/// Materials indexed by the same numbers as the flag arrays. Only Colors[i] for a true flag i
	/// is read, so this list must cover every index that can be true. For example, a pick of 35
	/// needs at least 36 materials.
	/// </summary>
	public Material[] Colors;
	/// <summary>
	/// Flags for the first pick, read and written only when a1 is true. Both methods index it
	/// directly from 0 to 35, so it needs at least 36 elements. After changearea1color with mat
	/// from 0 to 35, Colorid[mat] is the only true entry among those 36.
	/// </summary>
	public bool[] Colorid;
	/// <summary>
	/// Flags for the second pick, used only when a2 is true. It has the same rule of at least 36
	/// elements and the same single-true layout as Colorid.
	/// </summary>
	public bool[] Colorid2;
	/// <summary>
	/// Flags for the third pick, used only when a3 is true. It also needs at least 36 elements
	/// because indices 0 to 35 are read directly.
	/// </summary>
	public bool[] Colorid3;
	
	/// <summary>
	/// a1, a2 and a3 are independent switches, so none, one or several can be on at once. With all
	/// three off, both methods return without touching any flag or material.
	/// </summary>
	public bool a1;
	public bool a2;
	public bool a3;
	
	/// <summary>
	/// Stores mat as the new pick in every enabled flag array and paints each active object with
	/// Colors[mat]. mat must be a valid index into each enabled array, or the write throws
	/// IndexOutOfRangeException. A value from 36 up to the array's end is stored but matches none
	/// of the checks for 0 to 35, so no material changes. Example: with a1 true and mat 7, Colorid
	/// is cleared, Colorid[7] is set, and every active object gets Colors[7].
	/// </summary>
	public void changearea1color(int mat)
	{
		// Each enabled block runs on its own. With a1 and a2 both set, the same objects are
		// painted twice with the same Colors[mat].
		if(a1)
		{
			// Clearing the first 36 entries keeps a single flag true. Without this, an earlier
			// pick left true would still match in the loop below, and because lower indices are
			// checked last it could override mat. For example, an old pick of 2 with a new pick of
			// 10 would leave Colors[2].
			Colorid[0] = false;
			Colorid[1] = false;
			Colorid[2] = false;
			Colorid[3] = false;
			Colorid[4] = false;
			Colorid[5] = false;
			Colorid[6] = false;
			Colorid[7] = false;
			Colorid[8] = false;
			Colorid[9] = false;
			
			Colorid[10] = false;
			Colorid[11] = false;
			Colorid[12] = false;
			Colorid[13] = false;
			Colorid[14] = false;
			Colorid[15] = false;
			Colorid[16] = false;
			Colorid[17] = false;
			Colorid[18] = false;
			Colorid[19] = false;
			
			Colorid[20] = false;
			Colorid[21] = false;
			Colorid[22] = false;
			Colorid[23] = false;
			Colorid[24] = false;
			Colorid[25] = false;
			Colorid[26] = false;
			Colorid[27] = false;
			Colorid[28] = false;
			Colorid[29] = false;
			
			Colorid[30] = false;
			Colorid[31] = false;
			Colorid[32] = false;
			Colorid[33] = false;
			Colorid[34] = false;
			Colorid[35] = false;

			// Entries past index 35 are never cleared. A true value stored there by an earlier
			// call stays true, but the checks below never read it.
			Colorid[mat] = true;
			
			// Only objects active in the hierarchy right now are repainted. Inactive ones keep
			// their old material until applycostumcolors runs while they are active.
			for ( int a = 0; a < Areas1.Length ; a++)
			{
				// activeInHierarchy is false when the object or any of its parents is inactive, so
				// disabling a parent also excludes its children here.
				if(Areas1[a].activeInHierarchy)
				{
					// The checks run from 35 down to 0, and each match overwrites the material, so
					// with several true flags the lowest index is applied last and wins. After the
					// reset above only mat can match, which gives one assignment of Colors[mat].
					if(Colorid[35])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[35];   
					}
					if(Colorid[34])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[34];   
					}
					if(Colorid[33])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[33];
					}
					if(Colorid[32])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[32];   
					}
					if(Colorid[31])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[31];   
					}
					if(Colorid[30])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[30];   
					}
					if(Colorid[29])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[29];  
					}
					if(Colorid[28])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[28];   
					}
					if(Colorid[27])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[27];     
					}
					if(Colorid[26])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[26];   
					}
					if(Colorid[25])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[25];
					}
					if(Colorid[24])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[24];   
					}
					if(Colorid[23])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[23];   
					}
					if(Colorid[22])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[22];   
					}
					if(Colorid[21])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[21];  
					}
					if(Colorid[20])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[20];   
					}
					if(Colorid[19])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[19];     
					}
					if(Colorid[18])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[18];  
					}
					if(Colorid[17])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[17];
					}
					if(Colorid[16])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[16];  
					}
					if(Colorid[15])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[15];    
					}
					if(Colorid[14])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[14];  
					}
					if(Colorid[13])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[13];  
					}
					if(Colorid[12])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[12];   
					}
					if(Colorid[11])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[11];    
					}
					if(Colorid[10])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[10];   
					}
					if(Colorid[9])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[9];
					}
					if(Colorid[8])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[8];  
					}
					if(Colorid[7])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[7];
					}
					if(Colorid[6])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[6];   
					}
					if(Colorid[5])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[5];   
					}
					if(Colorid[4])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[4];
					}
					if(Colorid[3])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[3];  
					}
					if(Colorid[2])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[2];  
					}
					if(Colorid[1])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[1];
					}
					// Index 0 is checked last, so a true Colorid[0] overrides any other true flag
					// for this object.
					if(Colorid[0])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[0];  
					}
				}
			}
		}
		
		// Same steps as the a1 block, but the pick is stored in Colorid2. It still paints Areas1,
		// so for the same mat the objects end up with the same material the a1 block gave them.
		if(a2)
		{
			// Reset of the second array's first 36 flags, needed for the same reason as in the a1
			// block: a leftover true at a lower index would win the descending checks.
			Colorid2[0] = false;
			Colorid2[1] = false;
			Colorid2[2] = false;
			Colorid2[3] = false;
			Colorid2[4] = false;
			Colorid2[5] = false;
			Colorid2[6] = false;
			Colorid2[7] = false;
			Colorid2[8] = false;
			Colorid2[9] = false;
			
			Colorid2[10] = false;
			Colorid2[11] = false;
			Colorid2[12] = false;
			Colorid2[13] = false;
			Colorid2[14] = false;
			Colorid2[15] = false;
			Colorid2[16] = false;
			Colorid2[17] = false;
			Colorid2[18] = false;
			Colorid2[19] = false;
			
			Colorid2[20] = false;
			Colorid2[21] = false;
			Colorid2[22] = false;
			Colorid2[23] = false;
			Colorid2[24] = false;
			Colorid2[25] = false;
			Colorid2[26] = false;
			Colorid2[27] = false;
			Colorid2[28] = false;
			Colorid2[29] = false;
			
			Colorid2[30] = false;
			Colorid2[31] = false;
			Colorid2[32] = false;
			Colorid2[33] = false;
			Colorid2[34] = false;
			Colorid2[35] = false;
			
			// If mat is negative or not below Colorid2.Length, this throws before any object is
			// touched in this block. The a1 block of this same call has already finished its work
			// by then.
			Colorid2[mat] = true;
			
			// Iterates Areas1, the same list the other blocks use, so this block overwrites any
			// material the a1 block just set.
			for ( int b = 0; b < Areas1.Length ; b++)
			{
				if(Areas1[b].activeInHierarchy)
				{
					// Same descending, last-match-wins order as the a1 loop, now reading Colorid2.
					if(Colorid2[35])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[35];   
					}
					if(Colorid2[34])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[34];   
					}
					if(Colorid2[33])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[33];
					}
					if(Colorid2[32])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[32];   
					}
					if(Colorid2[31])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[31];   
					}
					if(Colorid2[30])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[30];   
					}
					if(Colorid2[29])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[29];  
					}
					if(Colorid2[28])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[28];   
					}
					if(Colorid2[27])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[27];     
					}
					if(Colorid2[26])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[26];   
					}
					if(Colorid2[25])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[25];
					}
					if(Colorid2[24])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[24];   
					}
					if(Colorid2[23])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[23];   
					}
					if(Colorid2[22])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[22];   
					}
					if(Colorid2[21])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[21];  
					}
					if(Colorid2[20])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[20];   
					}
					if(Colorid2[19])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[19];     
					}
					if(Colorid2[18])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[18];  
					}
					if(Colorid2[17])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[17];
					}
					if(Colorid2[16])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[16];  
					}
					if(Colorid2[15])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[15];    
					}
					if(Colorid2[14])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[14];  
					}
					if(Colorid2[13])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[13];  
					}
					if(Colorid2[12])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[12];   
					}
					if(Colorid2[11])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[11];    
					}
					if(Colorid2[10])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[10];   
					}
					if(Colorid2[9])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[9];
					}
					if(Colorid2[8])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[8];  
					}
					if(Colorid2[7])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[7];
					}
					if(Colorid2[6])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[6];   
					}
					if(Colorid2[5])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[5];   
					}
					if(Colorid2[4])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[4];
					}
					if(Colorid2[3])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[3];  
					}
					if(Colorid2[2])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[2];  
					}
					if(Colorid2[1])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[1];
					}
					if(Colorid2[0])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[0];  
					}
				}
			}	
		}
		
		// Third block, run last. When a1, a2 and a3 are all set, its assignment is the one left on
		// each active object.
		if(a3)
		{
			// Clears Colorid3's first 36 flags so that only the new pick can match in the loop
			// below.
			Colorid3[0] = false;
			Colorid3[1] = false;
			Colorid3[2] = false;
			Colorid3[3] = false;
			Colorid3[4] = false;
			Colorid3[5] = false;
			Colorid3[6] = false;
			Colorid3[7] = false;
			Colorid3[8] = false;
			Colorid3[9] = false;
			
			Colorid3[10] = false;
			Colorid3[11] = false;
			Colorid3[12] = false;
			Colorid3[13] = false;
			Colorid3[14] = false;
			Colorid3[15] = false;
			Colorid3[16] = false;
			Colorid3[17] = false;
			Colorid3[18] = false;
			Colorid3[19] = false;
			
			Colorid3[20] = false;
			Colorid3[21] = false;
			Colorid3[22] = false;
			Colorid3[23] = false;
			Colorid3[24] = false;
			Colorid3[25] = false;
			Colorid3[26] = false;
			Colorid3[27] = false;
			Colorid3[28] = false;
			Colorid3[29] = false;
			
			Colorid3[30] = false;
			Colorid3[31] = false;
			Colorid3[32] = false;
			Colorid3[33] = false;
			Colorid3[34] = false;
			Colorid3[35] = false;
			
			// As in the other blocks, an out-of-range mat throws here, after the a1 and a2 blocks
			// have already painted the objects.
			Colorid3[mat] = true;
			
			// Skips inactive objects, like the two loops above.
			for ( int c = 0; c < Areas1.Length ; c++)
			{
				if(Areas1[c].activeInHierarchy)
				{
					// Reads Colorid3 from 35 down to 0. After the reset only mat can be true, so
					// each active object gets Colors[mat].
					if(Colorid3[35])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[35];   
					}
					if(Colorid3[34])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[34];   
					}
					if(Colorid3[33])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[33];
					}
					if(Colorid3[32])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[32];   
					}
					if(Colorid3[31])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[31];   
					}
					if(Colorid3[30])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[30];   
					}
					if(Colorid3[29])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[29];  
					}
					if(Colorid3[28])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[28];   
					}
					if(Colorid3[27])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[27];     
					}
					if(Colorid3[26])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[26];   
					}
					if(Colorid3[25])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[25];
					}
					if(Colorid3[24])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[24];   
					}
					if(Colorid3[23])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[23];   
					}
					if(Colorid3[22])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[22];   
					}
					if(Colorid3[21])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[21];  
					}
					if(Colorid3[20])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[20];   
					}
					if(Colorid3[19])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[19];     
					}
					if(Colorid3[18])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[18];  
					}
					if(Colorid3[17])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[17];
					}
					if(Colorid3[16])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[16];  
					}
					if(Colorid3[15])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[15];    
					}
					if(Colorid3[14])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[14];  
					}
					if(Colorid3[13])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[13];  
					}
					if(Colorid3[12])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[12];   
					}
					if(Colorid3[11])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[11];    
					}
					if(Colorid3[10])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[10];   
					}
					if(Colorid3[9])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[9];
					}
					if(Colorid3[8])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[8];  
					}
					if(Colorid3[7])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[7];
					}
					if(Colorid3[6])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[6];   
					}
					if(Colorid3[5])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[5];   
					}
					if(Colorid3[4])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[4];
					}
					if(Colorid3[3])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[3];  
					}
					if(Colorid3[2])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[2];  
					}
					if(Colorid3[1])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[1];
					}
					if(Colorid3[0])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[0];  
					}
				}
			}	
		}
	}
	
	/// <summary>
	/// Repaints the active objects from the picks already stored in the enabled flag arrays and
	/// writes no flag. Calling it after objects become active, or after flags are set elsewhere
	/// such as in the inspector, brings those objects in line with the stored picks. If an enabled
	/// array has no true entry among 0 to 35, objects keep their current material. If it has
	/// several, the lowest index wins: with Colorid[4] and Colorid[20] true, Colors[20] is set
	/// first and Colors[4] then replaces it.
	/// </summary>
	public void applycostumcolors()
	{
		// Unlike changearea1color, nothing is reset here, so the arrays may hold any mix of flags
		// and the descending checks decide which one applies.
		if(a1)
		{
			// Only active objects are repainted. Colorid must have at least 36 entries, or reading
			// index 35 throws before any object is painted.
			for ( int a = 0; a < Areas1.Length ; a++)
			{
				if(Areas1[a].activeInHierarchy)
				{
					// Colors[35] is read only when this flag is true, so a shorter Colors list is
					// fine as long as it covers every true flag.
					if(Colorid[35])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[35];   
					}
					if(Colorid[34])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[34];   
					}
					if(Colorid[33])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[33];
					}
					if(Colorid[32])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[32];   
					}
					if(Colorid[31])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[31];   
					}
					if(Colorid[30])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[30];   
					}
					if(Colorid[29])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[29];  
					}
					if(Colorid[28])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[28];   
					}
					if(Colorid[27])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[27];     
					}
					if(Colorid[26])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[26];   
					}
					if(Colorid[25])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[25];
					}
					if(Colorid[24])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[24];   
					}
					if(Colorid[23])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[23];   
					}
					if(Colorid[22])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[22];   
					}
					if(Colorid[21])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[21];  
					}
					if(Colorid[20])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[20];   
					}
					if(Colorid[19])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[19];     
					}
					if(Colorid[18])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[18];  
					}
					if(Colorid[17])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[17];
					}
					if(Colorid[16])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[16];  
					}
					if(Colorid[15])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[15];    
					}
					if(Colorid[14])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[14];  
					}
					if(Colorid[13])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[13];  
					}
					if(Colorid[12])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[12];   
					}
					if(Colorid[11])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[11];    
					}
					if(Colorid[10])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[10];   
					}
					if(Colorid[9])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[9];
					}
					if(Colorid[8])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[8];  
					}
					if(Colorid[7])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[7];
					}
					if(Colorid[6])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[6];   
					}
					if(Colorid[5])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[5];   
					}
					if(Colorid[4])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[4];
					}
					if(Colorid[3])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[3];  
					}
					if(Colorid[2])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[2];  
					}
					if(Colorid[1])
					{
						Areas1[a].GetComponent<Renderer>().material = Colors[1];
					}
					if(Colorid[0])
					{
						// Last check for this array, so Colors[0] overrides every other true flag
						// in Colorid for this object.
						Areas1[a].GetComponent<Renderer>().material = Colors[0];  
					}
				}
			}
		}
		// Paints the same Areas1 objects from Colorid2. With a1 and a2 both on and different picks
		// stored, the Colorid2 pick is what remains.
		if(a2)
		{
			for ( int b = 0; b < Areas1.Length ; b++)
			{
				if(Areas1[b].activeInHierarchy)
				{
					// Same descending, last-match-wins order as the a1 loop, reading Colorid2.
					if(Colorid2[35])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[35];   
					}
					if(Colorid2[34])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[34];   
					}
					if(Colorid2[33])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[33];
					}
					if(Colorid2[32])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[32];   
					}
					if(Colorid2[31])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[31];   
					}
					if(Colorid2[30])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[30];   
					}
					if(Colorid2[29])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[29];  
					}
					if(Colorid2[28])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[28];   
					}
					if(Colorid2[27])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[27];     
					}
					if(Colorid2[26])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[26];   
					}
					if(Colorid2[25])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[25];
					}
					if(Colorid2[24])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[24];   
					}
					if(Colorid2[23])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[23];   
					}
					if(Colorid2[22])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[22];   
					}
					if(Colorid2[21])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[21];  
					}
					if(Colorid2[20])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[20];   
					}
					if(Colorid2[19])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[19];     
					}
					if(Colorid2[18])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[18];  
					}
					if(Colorid2[17])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[17];
					}
					if(Colorid2[16])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[16];  
					}
					if(Colorid2[15])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[15];    
					}
					if(Colorid2[14])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[14];  
					}
					if(Colorid2[13])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[13];  
					}
					if(Colorid2[12])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[12];   
					}
					if(Colorid2[11])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[11];    
					}
					if(Colorid2[10])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[10];   
					}
					if(Colorid2[9])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[9];
					}
					if(Colorid2[8])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[8];  
					}
					if(Colorid2[7])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[7];
					}
					if(Colorid2[6])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[6];   
					}
					if(Colorid2[5])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[5];   
					}
					if(Colorid2[4])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[4];
					}
					if(Colorid2[3])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[3];  
					}
					if(Colorid2[2])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[2];  
					}
					if(Colorid2[1])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[1];
					}
					if(Colorid2[0])
					{
						Areas1[b].GetComponent<Renderer>().material = Colors[0];  
					}
				}
			}
		}
		// Runs last, so with a3 on, a Colorid3 pick replaces whatever the a1 and a2 blocks
		// applied. If Colorid3 has no true flag among 0 to 35, their material is left in place.
		if(a3)
		{
			for ( int c = 0; c < Areas1.Length ; c++)
			{
				if(Areas1[c].activeInHierarchy)
				{
					// Reads Colorid3 from 35 down to 0, so the lowest true index is assigned last.
					if(Colorid3[35])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[35];   
					}
					if(Colorid3[34])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[34];   
					}
					if(Colorid3[33])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[33];
					}
					if(Colorid3[32])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[32];   
					}
					if(Colorid3[31])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[31];   
					}
					if(Colorid3[30])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[30];   
					}
					if(Colorid3[29])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[29];  
					}
					if(Colorid3[28])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[28];   
					}
					if(Colorid3[27])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[27];     
					}
					if(Colorid3[26])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[26];   
					}
					if(Colorid3[25])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[25];
					}
					if(Colorid3[24])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[24];   
					}
					if(Colorid3[23])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[23];   
					}
					if(Colorid3[22])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[22];   
					}
					if(Colorid3[21])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[21];  
					}
					if(Colorid3[20])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[20];   
					}
					if(Colorid3[19])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[19];     
					}
					if(Colorid3[18])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[18];  
					}
					if(Colorid3[17])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[17];
					}
					if(Colorid3[16])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[16];  
					}
					if(Colorid3[15])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[15];    
					}
					if(Colorid3[14])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[14];  
					}
					if(Colorid3[13])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[13];  
					}
					if(Colorid3[12])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[12];   
					}
					if(Colorid3[11])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[11];    
					}
					if(Colorid3[10])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[10];   
					}
					if(Colorid3[9])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[9];
					}
					if(Colorid3[8])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[8];  
					}
					if(Colorid3[7])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[7];
					}
					if(Colorid3[6])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[6];   
					}
					if(Colorid3[5])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[5];   
					}
					if(Colorid3[4])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[4];
					}
					if(Colorid3[3])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[3];  
					}
					if(Colorid3[2])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[2];  
					}
					if(Colorid3[1])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[1];
					}
					// When Colorid3[0] is true, this is the final material set on the object in
					// the whole method.
					if(Colorid3[0])
					{
						Areas1[c].GetComponent<Renderer>().material = Colors[0];  
					}
				}
			}
		}
	}
}
