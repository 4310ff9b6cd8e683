using UnityEngine;

/// <summary>
/// A stone the player can swing or pogo. Leaving the camera view sends it back to spawn hidden, and
/// it shows again only while it lies outside the view.
/// </summary>
public class StoneStrike : MonoBehaviour {
    public Vector3 spawn = Vector3.zero;//where the peanut spawns
    public int invis;// frames to be spawned
    public int maxInvis = 10;// how many frames should it be invisible?
    public bool launch = false;//watch out
    public Camera cam;//camera check
    public float camW;
    public float camH;
	// Use this for initialization
	void Start () {
        spawn = transform.position;
        cam = GameObject.Find("Main Camera").GetComponent<Camera>();//accessing form outside script
        // orthographicSize is half the view height, so size 5 with aspect 1.6 gives a view 10
        // units high and 16 wide.
        camH = cam.orthographicSize * 2; //same as squid manager... I should probably streamline these... eh whatever
        camW = camH * cam.aspect;
    }
	
	// Update is called once per frame
	void Update () {
        // A launched stone is not re-shown here.
        if (launch)
        {//if launched, disable
            return;
        }
        //if they go off the screen while it hasn't been vanished yet, respawn it. ez
        if ((transform.position.x < cam.transform.position.x - (camW / 2)
         || transform.position.x > cam.transform.position.x + (camW / 2))
         || (transform.position.y < cam.transform.position.y - (camH / 2)
         || transform.position.y > cam.transform.position.y + (camH / 2)))
        {
            GetComponent<MeshRenderer>().enabled = true;
            GetComponent<Collider>().enabled = true;
        }
	}
    void FixedUpdate()
    {
        // launch stays set only while invis counts down. Once invis is 0, the next fixed step
        // clears it.
        if (invis == 0)
        {//if they're vanished but not off camera anymore, respawn them properly so long as they're not swinging
            launch = false;
            if ((transform.position.x < cam.transform.position.x - (camW / 2)
             || transform.position.x > cam.transform.position.x + (camW / 2))
             || (transform.position.y < cam.transform.position.y - (camH / 2)
             || transform.position.y > cam.transform.position.y + (camH / 2)))
            {
                renderer.enabled = true;
                collider.enabled = true;
            }
            //Also launching declined
            return;
        }
        invis--;//cool
    }
    //When called manually by striking it with the player, swing "like a baseball"
    public void Swing(GameObject player)
    {
        PH_Obj s_phys = GetComponent<PH_Obj>();
        // The stone moves away from the player, so a player standing to its right sends it left at
        // -50.
        s_phys.vel.x = 50;//set the velocity
        if (transform.position.x - player.transform.position.x < 0)//based on the player, generate the "side"
        {
            s_phys.vel.x *= -1;
        }
        s_phys.vel.y = 50;//launch it
        launch = true;//watch out
    }
    //when "pogo'd" remove it. use SquidManager.cs as reference. Literally the exact same thing, but not.
    public void pogo()
    {
        renderer.enabled = false;//destroy it wow
        collider.enabled = false;//let it not be seen
    }
    void OnBecameInvisible()
    {//set it back to the original spawns because it's out of camera view. no good wasting it on something not visible.
        transform.position = spawn;
        PH_Obj s_phys = GetComponent<PH_Obj>();
        s_phys.pos0 = spawn;
        s_phys.pos1 = spawn;
        s_phys.vel.y = 0;
        s_phys.vel.x = 0;
        // Hidden for maxInvis fixed steps, after which FixedUpdate shows it once it is off camera.
        invis = maxInvis;
        renderer.enabled = false;
        collider.enabled = false;
    }
}
