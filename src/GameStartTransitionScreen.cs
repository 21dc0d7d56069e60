/*
 * Fades the panel's Image to fully transparent over 7.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameStartTransitionScreen : MonoBehaviour
{
    public GameObject panel;

    void Start()
    {
        panel.GetComponent<Image>().CrossFadeAlpha(0, 7.5f, false);
    }
}
