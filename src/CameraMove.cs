using UnityEngine;

public class CameraMove : MonoBehaviour {
	public int level = 1;// The level the camera shows, counted from 1 like Player.spawnLevel
	public Vector3[] levels;// The camera's position for each level

	// Update is called once per frame
	void Update () {
		transform.position = levels[level - 1];
	}
}
