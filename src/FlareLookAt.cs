/*
 * Turns this object toward the main camera each frame, but only while its renderer is visible to
 * some camera.
 */
using UnityEngine;

public class FlareLookAt : MonoBehaviour
{

    private bool canCompute;
    private Transform cam;


    void OnBecameVisible()
    {
        canCompute = true;
    }

    void Start()
    {
        cam = Camera.main.transform;
    }

    void Update()
    {
        if (canCompute)
        {
            transform.LookAt(cam.position);
        }
    }

    void OnBecameInvisible()
    {
        canCompute = false;
    }
}
