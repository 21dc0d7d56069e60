using UnityEngine;

/// <summary>
/// Holds no state or logic of its own.
/// </summary>
public class ULTDamage : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
