/*
 * Holds one public flag that two methods switch on or off, depending on what sits under this
 * object's children.
 */
using UnityEngine;

public class GloveActiveScript : MonoBehaviour
{

    public bool gloveActive;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Sets this component's own flag, not the children's, once for each GloveActiveScript found
    /// under any child; if none are found, the flag stays unchanged.
    /// </summary>
    public void changebooltrue()
    {
        foreach (Transform child in this.transform)
        {
            foreach (GloveActiveScript ModelReference in child.GetComponentsInChildren<GloveActiveScript>())
            {
                gloveActive = true;
            }
        }
    }
    public void changeboolfalse()
    {
        foreach (Transform child in this.transform)
        {
            foreach (GloveActiveScript ModelReference in child.GetComponentsInChildren<GloveActiveScript>())
            {
                gloveActive = false;
            }
        }
    }
}
