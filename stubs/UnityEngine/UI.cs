// Stand-in for Unity's UI (UnityEngine.UI): Image, Text and Button as the game's scripts use them.
// Nothing is drawn; each keeps its state for the host to read.
using System.Collections;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        // The alpha that CrossFadeAlpha moves, as the canvas renderer's is in Unity.
        public float alpha { get; private set; } = 1;

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => Engine.StartCoroutine(null, Fade(alpha, duration));

        IEnumerator Fade(float target, float duration)
        {
            float start = alpha, elapsed = 0;
            while (elapsed < duration)
            {
                yield return null;
                elapsed += Time.deltaTime;
                alpha = start + (target - start) * System.Math.Min(1, elapsed / duration);
            }
            alpha = target;
        }
    }

    public class Image : Graphic
    {
        float fill = 1;
        public float fillAmount { get => fill; set => fill = System.Math.Clamp(value, 0, 1); }
        public Sprite sprite { get; set; }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
}
