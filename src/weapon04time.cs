using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class weapon04time : MonoBehaviour
{


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        GameObject counter = GameObject.Find("Counter");
        CollectibleCounter countscript = counter.GetComponent<CollectibleCounter>();
        // Needs an object named Counter with a CollectibleCounter. A time04 of 45 gives scale 1.
        transform.localScale = new Vector3(countscript.time04 / 45, 1, 1);
    }
}
