using UnityEngine;


public class zombieScript : MonoBehaviour
{
    protected Animator myAnimator;

    // Start is called before the first frame update
    void Start()
    {
        myAnimator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()   
    {
        // The vertical axis runs from -1 to 1, so input backwards gives a negative speed.
        myAnimator.SetFloat("speed", Input.GetAxis("Vertical"));
    }



}
