using UnityEngine;

//Enables the Depth Buffer for the camera to regulate the particle system

[RequireComponent(typeof(Camera))]
public class EnableDepthBuffer : MonoBehaviour
{

    public bool enable = true;

    void Start()
    {
        Set();
    }
    void Set()
    {

        if (enable)
        {
            // The OR keeps any depth-texture modes already set on the camera.
            GetComponent<Camera>().depthTextureMode |= DepthTextureMode.Depth;
        }
    }
}
