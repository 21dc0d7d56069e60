using UnityEngine;

/// <summary>
/// Start and Update have empty bodies, so this component adds no runtime behaviour.
/// </summary>
public class MysteryBOx : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
