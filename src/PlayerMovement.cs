using System.Collections;
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public float speed = 6f;
    public float juggBonus = 4f;
    public GameObject Lootcoins;

    void Update()
    {
        transform.position = transform.position + new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")) * speed * Time.deltaTime;
    }

    /// <summary>
    /// Faster for the 15 seconds that an ultimate lasts.
    /// </summary>
    public void juggSpeedBonus()
    {
        StartCoroutine(juggSpeed());
    }

    IEnumerator juggSpeed()
    {
        speed += juggBonus;
        yield return new WaitForSeconds(15);
        speed -= juggBonus;
    }

    /// <summary>
    /// Sent by wallPurchase when the player presses E at a wall gun; too few coins changes nothing.
    /// </summary>
    public void PurchaseGun(purchaseItem item)
    {
        LootCoins lootcoin = Lootcoins.GetComponent<LootCoins>();
        if (lootcoin.FINALLoot_Coins - item.gunPrice >= 0)
        {
            lootcoin.FINALLoot_Coins = lootcoin.FINALLoot_Coins - item.gunPrice;
            PlayerPrefs.SetInt("FINALLoot_Coins", lootcoin.FINALLoot_Coins);
            PlayerPrefs.Save();
            lootcoin.updateCoinsText();
            item.gun.SetActive(true);
        }
    }
}
