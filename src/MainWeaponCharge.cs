/*
 * Passes charge actions to whichever weapons in the array are active in the hierarchy, and
 * switches five particle groups so that one group is shown and the rest are hidden. The charge
 * work itself is done by each weapon's WeaponPowerCharge component; this class only picks which
 * weapons receive the call. The five ...ParticlesACTIVE methods share one pattern: turn the named
 * array on and the other four off, so each call undoes whichever one came before.
 */
using UnityEngine;

public class MainWeaponCharge : MonoBehaviour
{

    /// <summary>
    /// These weapons are checked on every charge call; inactive ones are skipped, and if several
    /// are active, each one receives the call.
    /// </summary>
    public GameObject[] weapons;
    /// <summary>
    /// Particle groups are switched as whole sets by the methods below; an empty array is simply
    /// passed over by its loop.
    /// </summary>
    public GameObject[] VikingParticles;
    public GameObject[] DeathKnightParticles;
    public GameObject[] JokerParticles;
    public GameObject[] JuggernautParticles;
    public GameObject[] AssassinPrisonGuardParticles;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Passes chargenumber unchanged to the WeaponPowerCharge of each weapon active in the
    /// hierarchy; a weapon under an inactive parent counts as inactive and gets nothing.
    /// </summary>
    public void addcharge(int chargenumber)
    {
        for (int i = 0; i < weapons.Length; i++)
        {
            if (weapons[i].activeInHierarchy)
            {
                WeaponPowerCharge Reference = weapons[i].GetComponent<WeaponPowerCharge>();
                Reference.addcharge(chargenumber);
            }
        }
    }
    /// <summary>
    /// Asks each weapon active in the hierarchy to hide its charge logo through its
    /// WeaponPowerCharge.
    /// </summary>
    public void Setactivefalse()
    {
        for (int i = 0; i < weapons.Length; i++)
        {
            if (weapons[i].activeInHierarchy)
            {
                WeaponPowerCharge Reference = weapons[i].GetComponent<WeaponPowerCharge>();
                Reference.desactiveChargeLogo();
            }
        }
    }


    /// <summary>
    /// Shows the Viking particles and hides the other four groups; if one object is listed in two
    /// arrays, the later loop decides, so here it ends up hidden.
    /// </summary>
    public void VikingParticlesACTIVE()
    {
        for (int i = 0; i < VikingParticles.Length; i++)
        {
            VikingParticles[i].SetActive(true);
        }
        for (int i = 0; i < DeathKnightParticles.Length; i++)
        {
            DeathKnightParticles[i].SetActive(false);
        }
        for (int i = 0; i < JokerParticles.Length; i++)
        {
            JokerParticles[i].SetActive(false);
        }
        for (int i = 0; i < JuggernautParticles.Length; i++)
        {
            JuggernautParticles[i].SetActive(false);
        }
        for (int i = 0; i < AssassinPrisonGuardParticles.Length; i++)
        {
            AssassinPrisonGuardParticles[i].SetActive(false);
        }

    }

    /// <summary>
    /// Same switch with DeathKnight turned on; an object shared between arrays ends in the state
    /// set by the last array that holds it.
    /// </summary>
    public void DeathKnightParticlesACTIVE()
    {
        for (int i = 0; i < VikingParticles.Length; i++)
        {
            VikingParticles[i].SetActive(false);
        }
        for (int i = 0; i < DeathKnightParticles.Length; i++)
        {
            DeathKnightParticles[i].SetActive(true);
        }
        for (int i = 0; i < JokerParticles.Length; i++)
        {
            JokerParticles[i].SetActive(false);
        }
        for (int i = 0; i < JuggernautParticles.Length; i++)
        {
            JuggernautParticles[i].SetActive(false);
        }
        for (int i = 0; i < AssassinPrisonGuardParticles.Length; i++)
        {
            AssassinPrisonGuardParticles[i].SetActive(false);
        }
    }


    /// <summary>
    /// Joker variant: Viking and DeathKnight off, Joker on, then Juggernaut and AssassinPrisonGuard
    /// off.
    /// </summary>
    public void JokerParticlesACTIVE()
    {
        for (int i = 0; i < VikingParticles.Length; i++)
        {
            VikingParticles[i].SetActive(false);
        }
        for (int i = 0; i < DeathKnightParticles.Length; i++)
        {
            DeathKnightParticles[i].SetActive(false);
        }
        for (int i = 0; i < JokerParticles.Length; i++)
        {
            JokerParticles[i].SetActive(true);
        }
        for (int i = 0; i < JuggernautParticles.Length; i++)
        {
            JuggernautParticles[i].SetActive(false);
        }
        for (int i = 0; i < AssassinPrisonGuardParticles.Length; i++)
        {
            AssassinPrisonGuardParticles[i].SetActive(false);
        }
    }

    /// <summary>
    /// Juggernaut variant; only the AssassinPrisonGuard group is switched after the shown group.
    /// </summary>
    public void JuggernautParticlesACTIVE()
    {
        for (int i = 0; i < VikingParticles.Length; i++)
        {
            VikingParticles[i].SetActive(false);
        }
        for (int i = 0; i < DeathKnightParticles.Length; i++)
        {
            DeathKnightParticles[i].SetActive(false);
        }
        for (int i = 0; i < JokerParticles.Length; i++)
        {
            JokerParticles[i].SetActive(false);
        }
        for (int i = 0; i < JuggernautParticles.Length; i++)
        {
            JuggernautParticles[i].SetActive(true);
        }
        for (int i = 0; i < AssassinPrisonGuardParticles.Length; i++)
        {
            AssassinPrisonGuardParticles[i].SetActive(false);
        }
    }

    /// <summary>
    /// AssassinPrisonGuard variant; its group is set last, so its objects stay shown even if they
    /// are also listed in another array.
    /// </summary>
    public void AssassinPrisonGuardParticlesACTIVE()
    {
        for (int i = 0; i < VikingParticles.Length; i++)
        {
            VikingParticles[i].SetActive(false);
        }
        for (int i = 0; i < DeathKnightParticles.Length; i++)
        {
            DeathKnightParticles[i].SetActive(false);
        }
        for (int i = 0; i < JokerParticles.Length; i++)
        {
            JokerParticles[i].SetActive(false);
        }
        for (int i = 0; i < JuggernautParticles.Length; i++)
        {
            JuggernautParticles[i].SetActive(false);
        }
        for (int i = 0; i < AssassinPrisonGuardParticles.Length; i++)
        {
            AssassinPrisonGuardParticles[i].SetActive(true);
        }
    }
}
