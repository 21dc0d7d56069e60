/*
 * Lets a player standing in this trigger press E to send a PurchaseGun message to themselves,
 * carrying the price and gun packed into item once in Awake.
 */
using UnityEngine;

public class wallPurchase : MonoBehaviour
{
    public int gunPrices;
    public GameObject guns;
    purchaseItem item = new purchaseItem();
    Collider buyer;

    private void Awake()
    {
        // Later Inspector changes to gunPrices or guns do not reach item.
        item.New(gunPrices, guns);
    }

    // Keys are polled in Update, each frame; the trigger only marks the player inside.
    private void Update()
    {
        if (buyer != null && Input.GetKeyDown("e"))
        {
            // With RequireReceiver, Unity logs an error if nothing on the player handles
            // PurchaseGun.
            buyer.SendMessage("PurchaseGun", item, SendMessageOptions.RequireReceiver);
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            buyer = other;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other == buyer)
        {
            buyer = null;
        }
    }
}

public class purchaseItem
{
    public int gunPrice;
    public GameObject gun;
    public void New(int p, GameObject g)
    {
        gunPrice = p;
        gun = g;
    }
}
