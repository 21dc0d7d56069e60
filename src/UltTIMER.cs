/*
 * Runs an ultimate-ability cooldown: the timer climbs by frame time, and only after it passes
 * defaulttime are the ULT button and ultimage2 turned on, while useUltimate sends it negative to
 * restart the wait.
 */
using UnityEngine;
using UnityEngine.UI;

public class UltTIMER : MonoBehaviour
{
    public float timer;
    public float defaulttime;
    public Button ULT;
    public Image cooldown;
    public GameObject ultimage2;

    // Start is called before the first frame update
    void Start()
    {
        timer = 0;

    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;

        if (timer > defaulttime)
        {
            ULT.interactable = true;
            ultimage2.SetActive(true);
        }
        else
        {
            ULT.interactable = false;
            ultimage2.SetActive(false);
        }

        if (timer <= 0)
        {
            cooldown.fillAmount = 0;
        }
        else
        {
            cooldown.fillAmount = timer / defaulttime;
        }

    }

    public void useUltimate()
    {
        ULT.interactable = false;
        // The -15 adds a 15-second pause with an empty fill before refilling, so with defaulttime
        // 30 the ultimate is back after 45 seconds.
        timer = -15.0f;

    }
}
