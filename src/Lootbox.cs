/*
 * Runs a loot chest screen. A paid or ad-rewarded open shows one random item, disables the buy
 * button and starts draining a radial cooldown image. resetlootbox hides the items and turns the
 * button back on. Coins are read from a LootCoins component and saved to PlayerPrefs after each
 * paid open.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lootbox : MonoBehaviour
{
    public GameObject[] itemPrefabs;
    public Image cooldown;
    /// <summary>
    /// The number of seconds the cooldown image takes to move fully between 0 and 1; at 30 it
    /// changes by 1/30 of the fill each second.
    /// </summary>
    public float waitTime = 30f;
    public bool coolingDown;
    public GameObject Lootcoins;
    private Text chestTimer;
    private Button chestButton;
    private ulong lastChestOpen;
    public bool booltimer;
    public Button buyButton;
    public float msToWait = 43200000;

    void Update()
    {
        if (coolingDown)
        {
            // Image clamps fillAmount to 0..1, so this branch shrinks it toward 0 and the else
            // branch grows it toward 1.
            cooldown.fillAmount -= 1.0f / waitTime * Time.deltaTime;

        }
        else
        {
            cooldown.fillAmount += 1.0f / waitTime * Time.deltaTime;

        }

    }

    public void openlootbox(int price)
    {

        LootCoins lootcoin = Lootcoins.GetComponent<LootCoins>();
        // For example, with 100 coins a price of 30 passes and leaves 70, while a price of 120
        // fails and nothing happens.
        if (lootcoin.FINALLoot_Coins - price >= 0)
        {
            itemPrefabs[Random.Range(0, itemPrefabs.Length)].SetActive(true);
            coolingDown = true;
            // If the image is already empty, the flag stays off, so Update refills it instead of
            // draining it.
            if (cooldown.fillAmount == 0)
            {
                coolingDown = false;
            }
            lootcoin.FINALLoot_Coins = lootcoin.FINALLoot_Coins - price;
            PlayerPrefs.SetInt("FINALLoot_Coins", lootcoin.FINALLoot_Coins);
            PlayerPrefs.Save();
            lootcoin.LootCoinsText2.text = lootcoin.FINALLoot_Coins + "";
            lootcoin.LootCoinsText.text = lootcoin.FINALLoot_Coins + "";

            buyButton.interactable = false;
        }

    }

    public void freelootbox()
    {
        if (UnityEngine.Advertisements.Advertisement.IsReady("rewardedVideo"))
        {
            var options = new UnityEngine.Advertisements.ShowOptions { resultCallback = HandleShowResult };
            UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
        }
    }

    /// <summary>
    /// Only Finished grants an item, the same way a paid open does but without spending coins;
    /// Skipped and Failed only log.
    /// </summary>
    void HandleShowResult(UnityEngine.Advertisements.ShowResult result)
    {
        switch (result)
        {
            case UnityEngine.Advertisements.ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                itemPrefabs[Random.Range(0, itemPrefabs.Length)].SetActive(true);
                coolingDown = true;
                if (cooldown.fillAmount == 0)
                {
                    coolingDown = false;
                }
                buyButton.interactable = false;

                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");

                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    public void resetlootbox()
    {
        // With an empty item array the loop body never runs, so the flag and the button stay as
        // they were.
        for (int i = 0; i < itemPrefabs.Length; i++)
        {
            coolingDown = false;
            itemPrefabs[i].SetActive(false);
            buyButton.interactable = true;
        }

    }
}
