/*
 * Drives a platform along x between left.x and right.x through its PH_Obj velocity and hands that
 * speed to a touching player-tagged collider, resetting it to zero on exit.
 */
using UnityEngine;

public class PlatformMove : MonoBehaviour {
	public Vector3 left = Vector3.zero;
	public Vector3 right = Vector3.zero;
	public float speed = 30;
	public bool turn = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		PH_Obj phObj = GetComponent<PH_Obj>();
		phObj.vel.x = speed;
		if (transform.position.x <= left.x ||
		   transform.position.x >= right.x) {
			// turn stops the sign flipping every frame while still past a bound; it re-arms only
			// strictly between both bounds.
			if (turn) {
				speed *= -1;
				turn = false;
			}
		}
		if (transform.position.x > left.x) {
			if(transform.position.x < right.x){
				turn = true;
			}
		}
		
	}
	
	void OnTriggerEnter(Collider coll){
		if (coll.gameObject.tag == "PlayerCont"){
			Player player = coll.GetComponent<Player>();
			player.platformSpd = speed;
			}
	}
	
	void OnTriggerStay(Collider coll){
		OnTriggerEnter(coll);
	}
	
	void OnTriggerExit(Collider coll){
		if (coll.gameObject.tag == "PlayerCont"){
			Player player = coll.GetComponent<Player>();
			player.platformSpd = 0;
			}
		
	}
}
