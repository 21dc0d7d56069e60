/*
 * Keeps the player's coin balance in FINALLoot_Coins and stores it in PlayerPrefs under the key
 * "FINALLoot_Coins". Start loads the balance and shows it in both texts. giveLC, payLC and freelc
 * change it and save it at once, but none of them refreshes the text, so updateCoinsText has to be
 * called afterwards.
 */
using UnityEngine;
using UnityEngine.UI;	

public class LootCoins : MonoBehaviour
{
    /// <summary>
    /// This is set only in Start and is not updated by later balance changes.
    /// </summary>
    public int	Loot_Coins;
    public int	FINALLoot_Coins;
    public Text LootCoinsText;
    public Text LootCoinsText2;
    public GameObject sumScore;
    

    	// Use this for initialization
    public void Start()
        {
        FINALLoot_Coins = PlayerPrefs.GetInt("FINALLoot_Coins");
        Loot_Coins = FINALLoot_Coins;
        LootCoinsText.text = FINALLoot_Coins + "";
        LootCoinsText2.text = FINALLoot_Coins + "";
        	

        }
	
        	
        
        
    public void updateCoinsText()
        { 
            LootCoinsText.text = FINALLoot_Coins + "";
            LootCoinsText2.text = FINALLoot_Coins + "";
        }
        
    public void giveLC()
        {
        SumScoreManager sum = sumScore.GetComponent<SumScoreManager>();
        // The amount added comes from the LC field of the SumScoreManager on sumScore.
        FINALLoot_Coins = FINALLoot_Coins + sum.LC;
        SumScore.SaveHighScore();
        PlayerPrefs.SetInt("FINALLoot_Coins", FINALLoot_Coins);
            PlayerPrefs.Save();
        }

        

    public void payLC(int price)
        {
            // With a balance of 30 and a price of 50, the difference is -20, so nothing is charged
            // or saved, and the caller gets no signal.
            if ((FINALLoot_Coins - price) >= 0)
            {
                FINALLoot_Coins = FINALLoot_Coins - price;
                PlayerPrefs.SetInt("FINALLoot_Coins", FINALLoot_Coins);
                PlayerPrefs.Save();

            }
        }

    public void freelc(int price)
        {
            // No bound is checked here, so a negative price lowers the balance, even below zero.
            FINALLoot_Coins = FINALLoot_Coins + (price);
            PlayerPrefs.SetInt("FINALLoot_Coins", FINALLoot_Coins);
            PlayerPrefs.Save();
        }

    private void OnApplicationQuit()
    {
        PlayerPrefs.Save();
    }





}
