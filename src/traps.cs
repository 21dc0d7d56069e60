/*
 * Runs six independent trap stations, each made of a trap, a button and a logo object assigned in
 * the Inspector. Calling a playtrapN method hides that station's button and logo, starts a
 * coroutine that shows the logo again after 150 seconds, and plays the trap's animation clip named
 * trap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class traps : MonoBehaviour
{
    public GameObject trap1;
    public GameObject trapB1;
    public GameObject traplogo1;
    public GameObject trap2;
    public GameObject trapB2;
    public GameObject traplogo2;
    public GameObject trap3;
    public GameObject trapB3;
    public GameObject traplogo3;
    public GameObject trap4;
    public GameObject trapB4;
    public GameObject traplogo4;
    public GameObject trap5;
    public GameObject trapB5;
    public GameObject traplogo5;
    public GameObject trap6;
    public GameObject trapB6;
    public GameObject traplogo6;

    /// <summary>
    /// WaitForSeconds counts scaled time, so setting Time.timeScale to 0 also pauses the countdown.
    /// Deactivating this GameObject stops the coroutine, and the logo then stays hidden.
    /// </summary>
    IEnumerator trap1timer() {
        yield return new WaitForSeconds(150);
        traplogo1.SetActive(true);
    }
    IEnumerator trap2timer()
    {
        yield return new WaitForSeconds(150);
        traplogo2.SetActive(true);
    }
    IEnumerator trap3timer()
    {
        yield return new WaitForSeconds(150);
        traplogo3.SetActive(true);
    }
    IEnumerator trap4timer()
    {
        yield return new WaitForSeconds(150);
        traplogo4.SetActive(true);
    }
    IEnumerator trap5timer()
    {
        yield return new WaitForSeconds(150);
        traplogo5.SetActive(true);
    }
    IEnumerator trap6timer()
    {
        yield return new WaitForSeconds(150);
        traplogo6.SetActive(true);
    }



    /// <summary>
    /// Calling this again before 150 seconds pass starts a second timer while the first keeps
    /// running. The logo therefore reappears 150 seconds after the first call, not the last.
    /// </summary>
    public void playtrap1()

    {
        trapB1.SetActive(false);
        traplogo1.SetActive(false);
        StartCoroutine(trap1timer());
        // This runs last, so if trap1 has no Animation component it throws only after the button
        // and logo are hidden and the timer has started.
        trap1.GetComponent<Animation>().Play("trap");
    }
    public void playtrap2()

    {
        trapB2.SetActive(false);
        traplogo2.SetActive(false);
        StartCoroutine(trap2timer());
        trap2.GetComponent<Animation>().Play("trap");
    }

    public void playtrap3()

    {
        trapB3.SetActive(false);
        traplogo3.SetActive(false);
        StartCoroutine(trap3timer());
        trap3.GetComponent<Animation>().Play("trap");
    }

    public void playtrap4()

    {
        trapB4.SetActive(false);
        traplogo4.SetActive(false);
        StartCoroutine(trap4timer());
        trap4.GetComponent<Animation>().Play("trap");
    }

    public void playtrap5()

    {
        trapB5.SetActive(false);
        traplogo5.SetActive(false);
        StartCoroutine(trap5timer());
        trap5.GetComponent<Animation>().Play("trap");
    }

    public void playtrap6()

    {
        trapB6.SetActive(false);
        traplogo6.SetActive(false);
        StartCoroutine(trap6timer());
        trap6.GetComponent<Animation>().Play("trap");
    }

}
