using UnityEngine;

public class unhide : MonoBehaviour
{
    public GameObject hidebuildings;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        // Only objects tagged Player switch the buildings on. Nothing here turns them off.
        if (other.gameObject.tag == "Player")
        {
            hidebuildings.SetActive(true);
        }
    }
}
