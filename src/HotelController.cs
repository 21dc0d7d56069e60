/*
 * Each SwitchBloom call flips the FastMobileBloom image effect between enabled and disabled.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class HotelController : MonoBehaviour {

	public FastMobileBloom myBloomScript;
	
	public void SwitchBloom() {
		myBloomScript.enabled = ! myBloomScript.enabled;
	}
}
