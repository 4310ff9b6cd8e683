/*
 * When a player-tagged collider enters, adds levelChange to the level on the object named Main
 * Camera and moves the player's PH_Obj current and next positions to PlayerScrollTo.
 */
using UnityEngine;

public class LevelMover : MonoBehaviour {
	public Vector3 cameraScrollTo = new Vector3();
	public Vector3 PlayerScrollTo =  new Vector3();
	public int levelChange = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider coll){
		if (coll.gameObject.tag =="PlayerCont")
		{
			CameraMove camera = GameObject.Find("Main Camera").GetComponent<CameraMove>();
			camera.level += levelChange;
			
			
			
			PH_Obj phObj = coll.GetComponent<PH_Obj>();
			phObj.pos1 =phObj.pos0= PlayerScrollTo;
		
			
		}
	}
}
