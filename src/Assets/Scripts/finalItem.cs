using UnityEngine;

/// <summary>
/// Touching PlayerCont loads _Scene_2, and Background contacts snap it on top of coll as in
/// controllerManager.
/// </summary>
public class finalItem : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    //Level screen to the next screen, I wanted this to be a thing
    void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "PlayerCont")
        {//pretty arbitrary
            Application.LoadLevel("_Scene_2");
        }
        //grounded simulation functions
        else if (coll.gameObject.tag == "Background")
        {//just plop it right back where it should go and zero velocity
            PH_Obj s_phys = GetComponent<PH_Obj>();
            // Top of coll plus half its own height, with vertical velocity cleared.
            s_phys.pos1.y = coll.transform.position.y + ((coll.transform.lossyScale.y + transform.lossyScale.y) / 2);
            Vector3 temp = transform.position;
            temp.y = s_phys.pos1.y;
            transform.position = temp;
            s_phys.vel.y = 0;
        }
    }
    //general movement fix
    void OnTriggerStay(Collider coll)
    {
        OnTriggerEnter(coll);
    }
}
