/*
 * While a collider named "Player" is inside this trigger, every object in FadingOBJ is given
 * fadedmat; when it exits, MainMat is put back. The object name is compared, not its tag.
 */
using UnityEngine;

public class FadeMat : MonoBehaviour {
	public Material fadedmat; //assign in inspector
	public Material MainMat; //assign in inspector
	public GameObject[] FadingOBJ; //assign in inspector

	
	
	public void OnTriggerEnter (Collider other) {
		

			for(int i =0; i < FadingOBJ.Length; i++){
			if(other.name == "Player")
			{
					
					MeshRenderer renderer = FadingOBJ[i].GetComponent<MeshRenderer>();
					renderer.material = fadedmat;
				}
		}	

	}
	
	public void OnTriggerExit(Collider other)
	{
		
			for(int i =0; i < FadingOBJ.Length; i++){
			if(other.name == "Player")
			{
					
					MeshRenderer renderer = FadingOBJ[i].GetComponent<MeshRenderer>();
					renderer.material = MainMat;
				}
		}	
		
	}
}
