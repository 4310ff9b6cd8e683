using UnityEngine;

public class audioCamFollow : MonoBehaviour {
    public GameObject cam;//follow cam... her name is... her name is... okay.
    // Use this for initialization
    void Start()
    {
        cam = GameObject.Find("Main Camera");//grab her right away
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = cam.transform.position;//listener is now the cam
    }
}
