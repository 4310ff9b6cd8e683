using UnityEngine;

public class SquidManager : MonoBehaviour {
    public float topleft = 100;
    public float bottomright;
    public float speed = 30;
    public bool turn = true;// To make sure it properly switches direction whenever it hits a specified region. Used to help change speed value
    public bool vert = true;// Made this to help be able to make it more streamlined for the future
    public Camera cam;//ready for infintie bounding
    public float camW;
    public float camH;
    void Start()
    {
        cam = GameObject.Find("Main Camera").GetComponent<Camera>();//self explanatory accessing variablers is great
        camH = cam.orthographicSize * 2;
        camW = camH * cam.aspect;
    }
    //Camera check for movement infinitely :D
    void FixedUpdate () {
        if((transform.position.x < cam.transform.position.x - (camW / 2)
           || transform.position.x > cam.transform.position.x + (camW / 2))
           || (transform.position.y < cam.transform.position.y - (camH / 2)
           || transform.position.y > cam.transform.position.y + (camH / 2)))
        {
            GetComponent<MeshRenderer>().enabled = true;
            GetComponent<Collider>().enabled = true;
        }
    }
    // Update is called once per frame
    void Update () {
        if (vert)//dunnoo why I did this but it's just controlling which axis moves
        {//honestly? I wanted to have this be something I could use for other enemies... but in the course of time it'll not matter.  I just want this to be finished.
            if (turn)//Not in the range to go in the negative direction and not in the range negatively positive to allow to it to swap directions
            {
            if (transform.position.y >= topleft || transform.position.y <= bottomright)//make sure it merely swaps once to allow it to properly work without stupidity occurring
            {
                speed *= -1;//swap direction
                turn = false;//turn off until they leave the zone
            }
            }                 
            if (transform.position.y < topleft && transform.position.y > bottomright)
            {
                turn = true;//turn allowed to flip
            }
            PH_Obj s_phys = GetComponent<PH_Obj>();
            s_phys.vel.y = speed;//set the velocity
        }
        else
        {//innnntense copy paste y to x
            if (turn)
            {
                if (transform.position.x <= topleft || transform.position.x >= bottomright)
                {
                    speed *= -1;
                    turn = false;
                }
            }           
            if (transform.position.x > topleft)
            {
                if (transform.position.x < bottomright){
                    turn = true;
                }
            }
            PH_Obj s_phys = GetComponent<PH_Obj>();
            s_phys.vel.x = speed;
        }
	}
    //When pogoed, the squid is absent. Used in PogoFun func in player.cs. Like enemy death
    public void pogo()
    {
        GetComponent<MeshRenderer>().enabled = false;//eliminate it
        GetComponent<Collider>().enabled = false;//remove ability to be touched
    }
        //if the player shoots a peanut into the squid, destroy the peanut
        void OnTriggerEnter (Collider coll) {
        if(coll.gameObject.tag == "Strike")
        {
            coll.renderer.enabled = false;//eliminate it
            coll.collider.enabled = false;//remove ability to be touched
            pogo();//remove the squid
        }
	}
}
