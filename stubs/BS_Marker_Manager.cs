// Replaces the melee-combat asset's BS_Marker_Manager, written from its caller (WeaponPowerCharge):
// a weapon's damage, raised a step at a time, and one particle object per power level.
using UnityEngine;

public class BS_Marker_Manager : MonoBehaviour
{
    public float _damage = 10;
    public float damageStep = 5;
    public GameObject[] levelParticles = new GameObject[4];   // index 0..3 for levels 1..4

    public void increaseDmg()
    {
        _damage += damageStep;
    }

    public void particlelevel1() { ShowLevel(0); }
    public void particlelevel2() { ShowLevel(1); }
    public void particlelevel3() { ShowLevel(2); }
    public void particlelevel4() { ShowLevel(3); }

    void ShowLevel(int index)
    {
        if (index < levelParticles.Length && levelParticles[index] != null)
            levelParticles[index].SetActive(true);
    }
}
