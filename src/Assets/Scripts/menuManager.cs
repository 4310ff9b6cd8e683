using UnityEngine;

public class menuManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKey("o"))
        {
            Application.LoadLevel("_Scene_0");
        }
        if(Input.GetKey("n"))
        {
            Application.LoadLevel("_Scene_1");
        }
	}
}
