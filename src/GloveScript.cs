using UnityEngine;

public class GloveScript : MonoBehaviour
{
    public Transform shoulder;

    // Update is called once per frame
    void Update()
    {
        // Turns the forward axis toward the shoulder each frame; shoulder must be set.
        transform.LookAt(shoulder);
    }
}
