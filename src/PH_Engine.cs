using UnityEngine;
using System.Collections.Generic;
public enum PE_Grav {none, constant, realistic}

public class PH_Engine : MonoBehaviour {
	static public List<PH_Obj> phos;
	public Vector3 grav = new Vector3(0,-9.8F,0);
	
	void Awake () {
		phos = new List<PH_Obj>();
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// Time.deltaTime is used here; PH_Engine itself updates position and velocity.
		float t = Time.deltaTime;
		
		foreach (PH_Obj pho in phos) {
			Vector3 acc = pho.acc;
			if (pho.grav == PE_Grav.constant) { 
				acc += grav;
			}
			Vector3 vel = pho.vel + acc*t;
			pho.vel = vel;
			
			pho.posF = pho.pos0;
			pho.pos0 = pho.transform.position;
			pho.pos1 = pho.pos0 + vel*t;
		}
		
	}
}
