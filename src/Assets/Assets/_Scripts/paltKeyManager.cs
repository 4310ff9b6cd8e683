/*
 * On contact with the player, shows and enables two platforms found by name and destroys itself;
 * on contact with the background, rests on top of it.
 */
using UnityEngine;
using UnityEngine.UI;

public class paltKeyManager : MonoBehaviour {
	public string platA;
	public string platB;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}


	void OnTriggerEnter(Collider coll) {
		if (coll.gameObject.tag == "PlayerCont"){
			GameObject a = GameObject.Find(platA);
			GameObject b = GameObject.Find(platB);
			// platA and platB must name active scene objects, since GameObject.Find returns null
			// otherwise.
			a.renderer.enabled = true; a.collider.enabled = true; b.renderer.enabled = true; b.collider.enabled = true;
			Destroy(this.gameObject);
		} else if (coll.gameObject.tag == "Background"){
			PH_Obj pH = GetComponent<PH_Obj>();
			// Treats world scale as height. A background centred at y 0 with height 2 and this
			// object's height 1 give y = 0 + 3/2 = 1.5, so the two bottoms and tops touch.
			pH.pos1.y = coll.transform.position.y + (coll.transform.lossyScale.y + transform.lossyScale.y) / 2;
			Vector3 newPos = transform.position; newPos.y = pH.pos1.y; transform.position = newPos;
			pH.vel.y = 0f;
		}
	}
}
