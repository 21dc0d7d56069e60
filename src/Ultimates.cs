/*
 * Turns character ultimate effects on and off, and shows one character logo at a time. Each U
 * method flips every object in one character's array, and each object it turns on starts the
 * ulting coroutine. After fifteen seconds that coroutine switches off every character's objects
 * and shows the weapons object again. Ujuggernaut and UPrisonGuard also call into the player's
 * movement and health components, and UAssassin hides the weapons object while its effects are on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Ultimates : MonoBehaviour
{
    /// <summary>
    /// Each character has an array of effect objects, which its U method toggles and ulting clears,
    /// and one logo object, which the LOGO methods switch.
    /// </summary>
    public GameObject[] Joker;
    public GameObject jokerlogo;
    public GameObject[] DeathKnight;
    public GameObject DeathKnightlogo;
    public GameObject[] Viking;
    public GameObject Vikinglogo;
    public GameObject[] Juggernaut;
    public GameObject Juggernautlogo;
    public GameObject[] PrisonGuard;
    public GameObject PrisonGuardlogo;
    public GameObject[] Assassin;
    public GameObject Assassinlogo;
    /// <summary>
    /// Hidden by UAssassin and shown again by ulting when it is inactive.
    /// </summary>
    public GameObject weapons;
    /// <summary>
    /// Must carry PlayerMovement and BS_Main_Health, because Ujuggernaut and UPrisonGuard fetch
    /// both with GetComponent on each call.
    /// </summary>
    public GameObject mainplayer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Flips each Joker object: active ones turn off, and inactive ones turn on and each starts its
    /// own ulting coroutine. A three-object array that is all off therefore starts three
    /// fifteen-second timers. Calling again before they expire turns the objects off early, but the
    /// timers keep running.
    /// </summary>
    public void Ujoker(){
        for (int i = 0; i < Joker.Length; i++)
        {
            if(Joker[i].activeInHierarchy == true){
                Joker[i].SetActive(false);
            }else{
                 Joker[i].SetActive(true);
                 StartCoroutine(ulting());
            }          
        }        
    }

    /// <summary>
    /// Same toggle as Ujoker, applied to the Viking array.
    /// </summary>
    public void Uviking(){
        for (int i = 0; i < Viking.Length; i++)
        {
            if(Viking[i].activeInHierarchy == true){
                Viking[i].SetActive(false);
            }else{
                 Viking[i].SetActive(true);
                 StartCoroutine(ulting());
            }          
        }        
    }

    public void Ujuggernaut(){
        // The speed bonus and health call run before the loop on every call, whether the loop then
        // turns the objects on or off.
        PlayerMovement player = mainplayer.GetComponent<PlayerMovement>();
        player.juggSpeedBonus();
        BS_Main_Health mainhealth = mainplayer.GetComponent<BS_Main_Health>();
        mainhealth.applyhealth();

        for (int i = 0; i < Juggernaut.Length; i++)
        {
            if(Juggernaut[i].activeInHierarchy == true){
                Juggernaut[i].SetActive(false);
            }else{
                 Juggernaut[i].SetActive(true);
                 StartCoroutine(ulting());
            }          
        }        
    }

     public void UDeathKnight(){
        for (int i = 0; i < DeathKnight.Length; i++)
        {
            if(DeathKnight[i].activeInHierarchy == true){
                DeathKnight[i].SetActive(false);
            }else{
                 DeathKnight[i].SetActive(true);
                 StartCoroutine(ulting());
            }          
        }        
    }

    public void UPrisonGuard(){
        // PrisonGuardULT runs on every call, before the toggle, whichever way the objects flip.
        BS_Main_Health mainhealth = mainplayer.GetComponent<BS_Main_Health>();
        mainhealth.PrisonGuardULT();
        for (int i = 0; i < PrisonGuard.Length; i++)
        {
            if(PrisonGuard[i].activeInHierarchy == true){
                PrisonGuard[i].SetActive(false);
            }else{
                 PrisonGuard[i].SetActive(true);
                 StartCoroutine(ulting());
            }          
        }        
    }  

    public void UAssassin(){
        for (int i = 0; i < Assassin.Length; i++)
        {
            if(Assassin[i].activeInHierarchy == true){
                Assassin[i].SetActive(false);
            }else{
                 Assassin[i].SetActive(true);
                 StartCoroutine(ulting());
                 // Runs once for each object turned on; ulting shows the weapons object again when
                 // it finishes.
                 weapons.SetActive(false);

            }          
        }        
    }

    /// <summary>
    /// Each LOGO method activates one logo and deactivates the other five, so only the chosen logo
    /// is visible after any of them runs.
    /// </summary>
    public void LOGOAssassin(){
        Assassinlogo.SetActive(true);
        jokerlogo.SetActive(false);
        Vikinglogo.SetActive(false);
        DeathKnightlogo.SetActive(false);
        PrisonGuardlogo.SetActive(false);
        Juggernautlogo.SetActive(false);
    }

     public void LOGOjoker(){
        Assassinlogo.SetActive(false);
        jokerlogo.SetActive(true);
        Vikinglogo.SetActive(false);
        DeathKnightlogo.SetActive(false);
        PrisonGuardlogo.SetActive(false);
        Juggernautlogo.SetActive(false);
    }

     public void LOGOVikinglogo(){
        Assassinlogo.SetActive(false);
        jokerlogo.SetActive(false);
        Vikinglogo.SetActive(true);
        DeathKnightlogo.SetActive(false);
        PrisonGuardlogo.SetActive(false);
        Juggernautlogo.SetActive(false);
    }


    public void LOGODeathKnightlogo(){
        Assassinlogo.SetActive(false);
        jokerlogo.SetActive(false);
        Vikinglogo.SetActive(false);
        DeathKnightlogo.SetActive(true);
        PrisonGuardlogo.SetActive(false);
        Juggernautlogo.SetActive(false);
    }


     public void LOGOPrisonGuardlogo(){
        Assassinlogo.SetActive(false);
        jokerlogo.SetActive(false);
        Vikinglogo.SetActive(false);
        DeathKnightlogo.SetActive(false);
        PrisonGuardlogo.SetActive(true);
        Juggernautlogo.SetActive(false);
    }
     public void LOGOJuggernautlogo(){
        Assassinlogo.SetActive(false);
        jokerlogo.SetActive(false);
        Vikinglogo.SetActive(false);
        DeathKnightlogo.SetActive(false);
        PrisonGuardlogo.SetActive(false);
        Juggernautlogo.SetActive(true);
    }



    /// <summary>
    /// Waits fifteen seconds of scaled game time, then deactivates every object of all six
    /// characters, whichever ultimate started it. A timer from an earlier ultimate can therefore
    /// end one started later.
    /// </summary>
    IEnumerator ulting()
    {
        Debug.Log("about to yield return WaitForSeconds(1)");
        yield return new WaitForSeconds(15);

        for (int i = 0; i < Joker.Length; i++)
        {         
            Joker[i].SetActive(false);
        }
        for (int i = 0; i < Assassin.Length; i++)
        {         
            Assassin[i].SetActive(false);
        }  
        for (int i = 0; i < PrisonGuard.Length; i++)
        {         
            PrisonGuard[i].SetActive(false);
        }  
        for (int i = 0; i < DeathKnight.Length; i++)
        {         
            DeathKnight[i].SetActive(false);
        }  
            for (int i = 0; i < Juggernaut.Length; i++)
        {         
            Juggernaut[i].SetActive(false);
        }  
            for (int i = 0; i < Viking.Length; i++)
        {         
            Viking[i].SetActive(false);
        }  
        // Shows the weapons object again only if it is inactive, so the end of any ultimate
        // restores it, not only the end of the Assassin's.
        if(weapons.activeInHierarchy == false){
         weapons.SetActive(true);
        }       
    }
}
