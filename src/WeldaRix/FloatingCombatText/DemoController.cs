/*
 * Demo that shows floating combat text over this object through OverlayCanvasController: keys 1 to
 * 4 show miss, hit, critical and heal, and mouse buttons over the object show hit or critical,
 * heal and miss.
 */
using UnityEngine;
using WeldaRix.FloatingCombatText;

namespace WeldaRix.FloatingCombatText
{
	public class DemoController : MonoBehaviour
	{
		private void Update()
		{
			// Rolled every frame whether or not a key is pressed.
			int Damage = RollDamage();

			if (Input.GetKeyDown (KeyCode.Alpha1))
			{
				OverlayCanvasController.instance.ShowCombatText(gameObject, CombatTextType.Miss, "MISS");
			}

			if (Input.GetKeyDown (KeyCode.Alpha2))
			{
				OverlayCanvasController.instance.ShowCombatText(gameObject, CombatTextType.Hit, Damage);
			}

			if (Input.GetKeyDown (KeyCode.Alpha3))
			{
				// A critical shows double the rolled damage, from 26 to 40.
				OverlayCanvasController.instance.ShowCombatText(gameObject, CombatTextType.CriticalHit, Damage * 2);
			}

			if (Input.GetKeyDown (KeyCode.Alpha4))
			{
				OverlayCanvasController.instance.ShowCombatText(gameObject, CombatTextType.Heal, Damage);
			}
		}

		protected int RollDamage()
		{
			// The integer Range excludes its maximum, so damage is 13 to 20.
			return UnityEngine.Random.Range(13, 21);
		}

		/// <summary>
		/// Runs each frame the pointer is over this object's collider; GetMouseButtonDown is true
		/// only on the frame the button is pressed.
		/// </summary>
		private void OnMouseOver () 
		{
			int Damage = RollDamage();
			// The integer Range gives 1 to 99, and 15 of those 99 values count as a critical,
			// about 15%.
			bool IsCrit = UnityEngine.Random.Range(1, 100) <= 15;

			if (Input.GetMouseButtonDown (0))
			{
				if (IsCrit)
				{
					OverlayCanvasController.instance.ShowCombatText(gameObject, CombatTextType.CriticalHit, Damage * 2);
				}
				else
				{
					OverlayCanvasController.instance.ShowCombatText(gameObject, CombatTextType.Hit, Damage);
				}
			}

			if (Input.GetMouseButtonDown (1))
			{
				OverlayCanvasController.instance.ShowCombatText(gameObject, CombatTextType.Heal, Damage);
			}

			if (Input.GetMouseButtonDown (2))
			{
				OverlayCanvasController.instance.ShowCombatText(gameObject, CombatTextType.Miss, "MISS");
			}
		}
	}
}
