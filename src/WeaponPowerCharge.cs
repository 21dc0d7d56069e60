/*
 * Collects a weapon charge, shows it as an image fill, and applies weapon upgrades at charge
 * thresholds. addcharge adds points only after activeChargeLogo has enabled charging, and
 * desactiveChargeLogo turns off both the display and the adding. While the charge image is active,
 * Update compares charge to MaxCharge each frame and fires each of four levels once. Each level
 * calls increaseDmg and a level particle method on every BS_Marker_Manager in weaponMarkerManager.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class WeaponPowerCharge : MonoBehaviour
{
    public float charge;
    public float MaxCharge;
    public GameObject MaxChargeIMG;
    public GameObject weaponcharge;
    public GameObject weaponsmenus;
    /// <summary>
    /// Gates addcharge; it is set and cleared together with weaponcharge's active state.
    /// </summary>
    public bool activatebool;
    public GameObject[] weaponMarkerManager;
    /// <summary>
    /// Mark levels already applied so each upgrade runs once; Update never clears these flags.
    /// </summary>
    public bool level1;
    public bool level2;
    public bool level3;
    public bool level4;
    public Text leveltext;
    // Start is called before the first frame update
    void Start()
    {
        leveltext.text = "Level 0";
    }

    // Update is called once per frame
    void Update()
    {
        if(weaponcharge.activeInHierarchy == true){

            if(charge > 0){
                Image weaponslider = weaponcharge.GetComponent<Image>();
                // MaxCharge must be positive for this ratio to be a fraction: charge 30 with
                // MaxCharge 120 gives a fill of 0.25.
                weaponslider.fillAmount = charge / MaxCharge;
            }else{
                Image weaponslider = weaponcharge.GetComponent<Image>();
                weaponslider.fillAmount = 0;
            }
             if(charge >= MaxCharge){
                 MaxChargeIMG.SetActive(true);
             }

             // The checks are independent, so a jump from 0 to 80 of 100 (ratio 0.8) applies
             // levels 1, 2 and 3 in one frame, each adding its own increaseDmg call. Level 1 needs
             // strictly more than a quarter, so exactly 25 of 100 does not trigger it.
             if(charge/MaxCharge > 0.25 && level1 == false){
                 wplevel1();
                 level1 = true;
                 leveltext.text = "Level 1";
             }

            if(charge/MaxCharge > 0.5 && level2 == false){
                 wplevel2();
                 level2 = true;
                 leveltext.text = "Level 2";
             }

             if(charge/MaxCharge > 0.75 && level3 == false){
                 wplevel3();
                 level3 = true;
                 leveltext.text = "Level 3";
             }

             // Level 4 uses >=, the same test as MaxChargeIMG above, so both appear in the same
             // frame.
             if(charge/MaxCharge >= 1 && level4 == false){
                 wplevel4();
                 level4 = true;
                 leveltext.text = "Level 4";
             }
        }
    }

    public void addcharge(float points){
        if(activatebool == true){
          charge = charge + points;
        }      
    }

    public void activeChargeLogo(){
        weaponcharge.SetActive(true);
        activatebool = true;
    }

     public void desactiveChargeLogo(){
        weaponcharge.SetActive(false);
        activatebool = false;
    }

    /// <summary>
    /// Each object in weaponMarkerManager must have a BS_Marker_Manager component.
    /// </summary>
    public void wplevel1 (){
        foreach(GameObject wp in weaponMarkerManager){
             BS_Marker_Manager refwp = wp.GetComponent<BS_Marker_Manager>();
             refwp.increaseDmg();
             refwp.particlelevel1();
        }
    }

     public void wplevel2 (){
        foreach(GameObject wp in weaponMarkerManager){
             BS_Marker_Manager refwp = wp.GetComponent<BS_Marker_Manager>();
             refwp.increaseDmg();
             refwp.particlelevel2();
        }
    }

     public void wplevel3 (){
        foreach(GameObject wp in weaponMarkerManager){
             BS_Marker_Manager refwp = wp.GetComponent<BS_Marker_Manager>();
             refwp.increaseDmg();
             refwp.particlelevel3();
        }
    }

     public void wplevel4 (){
        foreach(GameObject wp in weaponMarkerManager){
             BS_Marker_Manager refwp = wp.GetComponent<BS_Marker_Manager>();
             refwp.increaseDmg();
             refwp.particlelevel4();
        }
    }
}
