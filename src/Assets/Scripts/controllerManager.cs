using UnityEngine;

/// <summary>
/// The key pickup. Touching PlayerCont removes UndergroundWall and the key, and Background contacts
/// keep it resting on the ground.
/// </summary>
public class controllerManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    //OnTrigger collecting the player controller for the first level
    void OnTriggerEnter(Collider coll)
    {
        if(coll.gameObject.tag == "PlayerCont")
        {
            GameObject undergroundWall = GameObject.Find("UndergroundWall");//underground wall removal/door opening
            // Destroy takes effect at the end of the frame, so the wall can still be reached on
            // the next line.
            Object.Destroy(undergroundWall);
            undergroundWall.collider.enabled = false;
            print("Key get!");
            Object.Destroy(gameObject);//remove the key
        }
        //grounded simulation functions
        else if(coll.gameObject.tag == "Background")
        {//just plop it right back where it should go and zero velocity
            PH_Obj s_phys = GetComponent<PH_Obj>();
            // Rests on top of coll: coll at y 0 with height 2 and own height 1 gives y 1.5. The
            // transform moves too, so the snap shows this frame.
            s_phys.pos1.y = coll.transform.position.y + ((coll.transform.lossyScale.y + transform.lossyScale.y) / 2);
            Vector3 temp = transform.position;
            temp.y = s_phys.pos1.y;
            transform.position = temp;
            s_phys.vel.y = 0;
        }
    }
    void OnTriggerStay(Collider coll)
    {
        // Repeating Enter on Stay keeps it pinned while it touches the ground.
        OnTriggerEnter(coll);//re-enter to fix any mess up
    }
}
