using UnityEngine;

public class wallPurchase : MonoBehaviour
{
    public int gunPrices;
    public GameObject guns;
    purchaseItem item = new purchaseItem();

    private void Awake()
    {
        item.New(gunPrices, guns);
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if (Input.GetKeyDown("e"))
            {
                other.SendMessage("PurchaseGun", item, SendMessageOptions.RequireReceiver);
            }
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
