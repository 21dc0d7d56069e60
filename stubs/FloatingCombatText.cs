// Replaces the floating-combat-text asset's CombatTextType and OverlayCanvasController, written from
// their caller (DemoController): each call puts one Text label, named after the type, on the canvas
// at the target's position.
using UnityEngine;
using UnityEngine.UI;

namespace WeldaRix.FloatingCombatText
{
    public enum CombatTextType { Miss, Hit, CriticalHit, Heal }

    public class OverlayCanvasController : MonoBehaviour
    {
        public static OverlayCanvasController instance;

        void Awake()
        {
            instance = this;
        }

        public void ShowCombatText(GameObject target, CombatTextType type, string text)
        {
            GameObject label = new GameObject(type.ToString());
            label.transform.SetParent(transform);
            label.transform.position = target.transform.position;
            label.AddComponent<Text>().text = text;
        }

        public void ShowCombatText(GameObject target, CombatTextType type, int value)
        {
            ShowCombatText(target, type, value.ToString());
        }
    }
}
