using UnityEngine;

public class DeathZone : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other){		
		if (other.gameObject.tag == "PlayerCont") {
			Player player = other.GetComponent<Player>();
			player.Respawn();
		}
	}
}
