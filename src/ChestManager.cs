using UnityEngine;

public class ChestManager : MonoBehaviour {
	public GameObject itemDrop;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	// Pops the dropped item out and removes the chest
	public void Swing(){
		// Pops the item upward by giving its PH_Obj an upward velocity; itemDrop must carry a
		// PH_Obj.
		GameObject droppedItem = Instantiate(itemDrop) as GameObject;
		droppedItem.transform.position = transform.position;
		PH_Obj phObj = droppedItem.GetComponent<PH_Obj>();
		phObj.vel.y = 60;
		Destroy(this.gameObject);
	}
	
	public void pogo(){
		// Destroy only takes effect at the end of the frame, so the disabled collider marks the
		// chest as opened and stops repeat calls from spawning more items.
		if (!collider.enabled) {//already opened, and removed at the end of the frame
			return;
		}
		collider.enabled = false;
		GameObject droppedItem = Instantiate(itemDrop) as GameObject;
		droppedItem.transform.position = transform.position;
		PH_Obj phObj = droppedItem.GetComponent<PH_Obj>();
		phObj.vel.y = 60;
		Destroy(this.gameObject);
	}
	void OnTriggerEnter( Collider coll){
			
		if (coll.gameObject.tag == "Strike") {
			// Hides and disables the strike so it stops hitting anything else.
			coll.renderer.enabled = false;
			coll.collider.enabled=false;
			Swing();
		}
	}
	
	/// <summary>
	/// Stay repeats the enter logic every physics step while overlapping.
	/// </summary>
	void OnTriggerStay(Collider coll){
		OnTriggerEnter(coll);
	}
}
