using UnityEngine;

public class Spin : MonoBehaviour
{
    public float speed = 45.0f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns speed degrees per second about the local x axis.
        transform.Rotate(Vector3.right * Time.deltaTime * speed);
    }
}
