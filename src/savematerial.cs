using UnityEngine;

/// <summary>
/// Holds two inspector-set arrays; Start and Update do nothing.
/// </summary>
public class savematerial : MonoBehaviour
{

    public bool[] Colorid;
    public Material[] Colors;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
