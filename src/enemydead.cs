/*
 * Destroys its own object on any trigger entry when that object is tagged Enemy.
 */
using UnityEngine;

public class enemydead : MonoBehaviour {
	
	void Start () {
	
	
	}
	
		
	void Update () {
		
	
	}
	
	void OnTriggerEnter(Collider mycollider)
	{
		 
		if(this.gameObject.tag == "Enemy")
		{
			 
			Destroy(this.gameObject);
		}
	}
	

}
