using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class weapon11time : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
         GameObject gameController = GameObject.Find("Counter");
         CollectibleCounter counter= gameController.GetComponent<CollectibleCounter>();
        // Width is time11 over 45: 45 fills the bar, 22.5 shows half.
        transform.localScale = new Vector3(counter.time11 / 45.0f, 1, 1);


    }
}
