/*
 * A pickup that, when a player-tagged collider touches it, sets that player's coin inventory to
 * twice its maximum and destroys itself.
 */
using UnityEngine;

public class CoinManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider coll){
		if (coll.gameObject.tag == "PlayerCont") {
			
				Player player = coll.GetComponent<Player>();
				player.coinInv = player.maxInv*2;
				
				Destroy(this.gameObject);
		} else if (coll.gameObject.tag == "Background"){
			PH_Obj phObj = this.GetComponent<PH_Obj>();
			// Rests the pickup on the background's top: background at y 0, height 2, pickup height
			// 1 gives y 1.5.
			phObj.pos1.y = coll.transform.position.y + (coll.transform.lossyScale.y+transform.lossyScale.y)/2;
			
			Vector3 posTemp = transform.position;
			posTemp.y = phObj.pos1.y;
			transform.position = posTemp;
			phObj.vel.y = 0;
		}
	}
		
	void OnTriggerStay(Collider coll){
		OnTriggerEnter(coll);
	}
}
