using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads input in Update and runs frame counters in FixedUpdate. The jump, pogo and charge counters
/// share one rule: above 0 they count down, 0 is a one-step ending state that clears acceleration,
/// and -1 is idle, so the ending work runs only once.
/// </summary>
public class Player : MonoBehaviour
{
    /// <summary>
    /// Also divides vel.x in the melee sphere offset, so it must not be zero.
    /// </summary>
    public float speed = 5.0f;// Player speed. Should not get stuck in decimals due to performance
    public bool jump = false;// Is the player jumping?
    public float jumpSpeed = 3.0f;// Speed of the jump. Used for gravity
    public float jumpStartSpeed = 10.0f; //Initial jump velocity
    public int jumpFrames = 0;// How many frames can the player jump apparently
    /// <summary>
    /// Counted in FixedUpdate steps, not rendered frames. At Unity's default 0.02 s fixed step, 50
    /// steps is one second.
    /// </summary>
    public int maxJumpFrames = 50;// How many frames the player will jump for. Determines how long the jump subtracts neg velocity
    public bool pogo = false;// If the player is pogo-jumping
    public float pogoFrames = 0;// Basically the same as jumpFrames
    public float maxPogoFrames = 40.0f;// The max number of pogo frames pogo jumps last for
    public int lives = 3;// Player lives/Continues
    public Vector3 spawn = Vector3.zero;// Respawn location of player
    public Text liveCount;// Text UI element to display the number of lives
    public Text scoreCount;// Text UI element to display the number of scrooge bucks
    public Text healthCount;// Text UI element to display the players health
    public int score = 0;// Scrooge's fortune
    public bool climbing = false;// Flag for if the player can climb like a boss
    public float climbx = 0;// The x coordinate scrooge was at when he is climbing to "lock" his x
    public int health = 3;// Player's HP
    /// <summary>
    /// Starting at 25 makes the player invincible and blinking for the first 25 fixed steps.
    /// </summary>
    public int inv = 25;// Frames of invincibility granted under a certain instance that caused the player to lose health
    public int maxInv = 25;// Maximum amount of invincibility. Used for set up of invisibility frames
    public bool GMode = false;// GodMod0. g key while game is running to toggle
    public int coinInv = 0;//Like invincibility but for the coins, eye, chicken, and poison.
    public int charge = 0;//Whether or not the player is charging(-1 = left, 1 = right, 0 = false;
    /// <summary>
    /// -1 is idle, 0 ends the charge in Update, and above 0 counts down in FixedUpdate.
    /// </summary>
    public int chargeFrames = 0;//Frames of charge remaining
    public int maxChargeFrames = 50;//Frames the player can charge for
    /// <summary>
    /// While above 0, a new charge cannot start and the early stop cases below do not fire.
    /// </summary>
    public int recharge = 0;//Recharge frames after a charge
    public int rechargetime = 10;//amount of frames to recharge, a "Charge cooldown"
    public Material pogoLeft;//materials of Scrooge
    public Material pogoRight;
    public Material left;
    public Material right;
    public int spawnLevel = 1;// int value for level the player realistically is in
    public string currLevel = "_Scene_1";// string value for the level the player is in
    public int dir = 1;// Direction of movement. Wanted to add some platform movement with the players own velocity.
    public float platformSpd = 0f;// player's speed as influenced by platform they are on.
    /// <summary>
    /// Horizontal knockback added to or taken from pos1.x when hurt.
    /// </summary>
    public float jumpPos = 20.0f;// Position scrooge jumps to after being hurt
    // Use this for initialization
    void Start()
    {
        // GameObject.Find returns null when no object has that name, and the GetComponent call
        // then throws. The scene needs objects named Lives, Score and Health.
        GameObject liveCounterObject = GameObject.Find("Lives");//Loads up the lives HUD
        liveCount = liveCounterObject.GetComponent<Text>();//Gets components needed
        GameObject scoreCounterObject = GameObject.Find("Score");//Loads up the score HUD
        scoreCount = scoreCounterObject.GetComponent<Text>();//Uses score HUD
        GameObject healthCounterObject = GameObject.Find("Health");//Loads up HUD for health
        healthCount = healthCounterObject.GetComponent<Text>();//Uses HP
    }

    // Update is called once per frame
    void Update()
    {
        PH_Obj s_phys = GetComponent<PH_Obj>();//pulls up ph component of player
        // Gmode on/off
        if (Input.GetKeyDown("g"))
        {
            GMode = !GMode;
        }
        if (GMode)
        {

            // Because it is refilled every frame, inv never reaches the 0 that the hurt check in
            // OnTriggerEnter needs.
            inv = maxInv;
        }
        //Pogo jumping
        if ((Input.GetKey("x") || Input.GetKey(KeyCode.Period)) && (Input.GetKey("s") || Input.GetKey(KeyCode.DownArrow)))
        {
            // Pogo only starts in the air, since vel.y == 0 counts as standing.
            if (s_phys.vel.y != 0)
            {
                pogo = true;// letting it be known that I want pogo heehoo
            }
        }
        // This also runs on every grounded frame. Setting -1 instead of 0 skips the ending branch
        // in FixedUpdate. It runs before the jump start below, so a jump begun this frame keeps
        // its upward velocity.
        if(s_phys.vel.y <= 0)//once the player is falling terminate all jumps
        {
            jumpFrames = -1;
            jump = false;
            pogoFrames = -1;
        }
        //Jumping
        if ((Input.GetKeyDown("z") || Input.GetKeyDown(KeyCode.Comma)))//pressing z
        {
            // vel.y == 0 is the grounded test here.
            if (s_phys.vel.y == 0 && !jump && !climbing)//if they're on the ground and not jumping and not climbing, start the jump momentum
            {
                s_phys.acc.y = jumpSpeed;//acceleration of jump
                jumpFrames = maxJumpFrames;//the maximum frames of jump
                jump = true;//player jump flag
                s_phys.vel.y = jumpStartSpeed;//Player initial upwards velocity
            }
        }
        if ((Input.GetKeyUp("z") || Input.GetKeyUp(KeyCode.Comma)))//pressing up once
        {
            // Releasing early cuts the jump short. The full rise only happens while z is held for
            // all maxJumpFrames steps.
            if (jumpFrames > 0)// if there are jump frames, stop them and zero out velocity to allow for hang time
            {
                jumpFrames = 0;
                s_phys.acc.y = 0;
                s_phys.vel.y = 0;
            }
        }
        if ((Input.GetKeyUp("x") || Input.GetKeyUp(KeyCode.Period)))//Stopping pogo frames
        {
            pogo = false;
            if (dir == -1)
            {
                renderer.material = left;
            }
            else if (dir == 1)
            {
                renderer.material = right;
            }
            if (pogoFrames > 0)//Same as the up key, stops momentum
            {
                s_phys.vel.y = 0;
                s_phys.acc.y = 0;
                pogoFrames = 0;
            }
        }
        // left and right move
        if ((Input.GetKey("d") || Input.GetKey(KeyCode.RightArrow)) && !(Input.GetKey("a") || Input.GetKey(KeyCode.LeftArrow)))
        {//pressing right
            s_phys.vel.x = speed;//set player velocity to move to the right
            renderer.material = right;//set's sprite to right
            dir = 1;//sets floaty variable for direction for certain purposes, notably "wall sticking"
        }
        else if ((Input.GetKey("a") || Input.GetKey(KeyCode.LeftArrow)) && !(Input.GetKey("d") || Input.GetKey(KeyCode.RightArrow)))
        {//Pressing Left
            s_phys.vel.x = -speed;//sets player velocity to move to the left
            renderer.material = left;
            dir = -1;
        }
        else
        {// set to 0 if neither, and have velocity to fix the whole "sliding forever before friction" mentality
            s_phys.vel.x = 0;
        }
        // Added after the input value so the player rides a platform even with no key held.
        // Charging and climbing below overwrite vel.x and drop it.
        s_phys.vel.x += platformSpd;//Platform speed can influence player in this part
        // Picks the material after dir is updated, replacing the plain material the move keys set
        // while pogoing.
        if (pogo)//side faced material edititing
        {
            if (dir == -1)
            {
                renderer.material = pogoLeft;
            }
            else if (dir == 1)
            {
                renderer.material = pogoRight;
            }
        }
        else if (!pogo)//sameee
        {
            if (dir == -1)
            {
                renderer.material = left;
            }
            else if (dir == 1)
            {
                renderer.material = right;
            }
        }
        //sets var charge depending on side
        if ((Input.GetKey("x") || Input.GetKey(KeyCode.Period)) && (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey("a")))// all inputs for getting side charge. x(.) up(s down) 
        {
            // A charge starts only from charge 0, after the cooldown, and not while pogoing.
            if (charge == 0 && recharge == 0 && pogo == false)//also no charge already/on cooldown and not pogo
            {
                charge = -1;//negative of a negative spd makes it positive, so the left is -1
                chargeFrames = maxChargeFrames;//sets charge frames to the max allotted. This for timing
            }
        }
        if ((Input.GetKey("x") || Input.GetKey(KeyCode.Period)) && (Input.GetKey(KeyCode.RightArrow) || Input.GetKey("d")))
        {
            if (charge == 0 && recharge == 0 && pogo == false)
            {
                charge = 1;
                chargeFrames = maxChargeFrames;
            }
        }
        //the 3 cases that make scrooge stop charging early
        if (charge == -1 && !Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey("a") && !Input.GetKey(KeyCode.RightArrow) && !Input.GetKey("d") && recharge == 0)
        {
            charge = 0;
            chargeFrames = 0;
        }//-1 is left
        else if (charge == 1 && !Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey("a") && !Input.GetKey(KeyCode.RightArrow) && !Input.GetKey("d") && recharge == 0)
        {
            charge = 0;
            chargeFrames = 0;
        }//1 is right
        else if (charge != 0 && !(Input.GetKey("x") || Input.GetKey(KeyCode.Period)) && recharge == 0)
        {
            charge = 0;
            chargeFrames = 0;
        }//0 is not charging
        //stop the charge init early
        if (chargeFrames > 0)
        {//set max speed to be 3 times what it usually is and 0 y acceleration and velocity
            // With speed 5 this is 15 to the right or -15 to the left, replacing walking and
            // platform speed.
            s_phys.vel.x = speed * 3 * charge;//this gets invalidated by tiles 
            s_phys.vel.y = 0;
            s_phys.acc.y = 300;
        }
        else if (chargeFrames == 0)//when the charge ends
        {//Glide down
            s_phys.acc.y = 0;
            s_phys.vel.y = 0;
            chargeFrames--;
            recharge = rechargetime;
        }
        //Setting HUD texts
        liveCount.text = "P: "; // Label
        liveCount.text += lives; // Game data
        scoreCount.text = "Score: "; // Label
        scoreCount.text += score; // Game data
        healthCount.text = "Health: "; // Label
        healthCount.text += health;//game data
        //Melee Action!
        if (s_phys.sideCollide && s_phys.vel.y == 0 && Input.GetKeyDown("x"))/*state of being on the ground  */
        {//boppable check
            // The centre moves half the player's width toward the motion. vel.x / speed is 1 or -1
            // when walking and 0 when standing, so with scale.x 2 and walking right the centre
            // sits 1 unit right. The second OverlapSphere argument is a radius, so this reaches 5
            // units each way.
            Collider[] boppable = Physics.OverlapSphere(new Vector3((transform.position.x + (transform.lossyScale.x / 2.0f) * (s_phys.vel.x / speed)), 
                 transform.position.y, transform.position.z), 5.0f);//all colliders in 5 "block" diameter
            // Zero strikes, or more than two, swing nothing.
            int count_n = 0;//number of objects in boppable array
            foreach (Collider bops in boppable)
            {
                if (bops.gameObject.tag == "Strike")
                {
                    count_n++;
                }
            }
            if(count_n == 1)
            {//if only one strike, bop it
                foreach (Collider stone in boppable)//find the stone and use its code
                {
                    if (stone.gameObject.tag == "Strike")
                    {
                        StoneStrike projectile = stone.GetComponent<StoneStrike>();
                        projectile.Swing(this.gameObject);
                        break;//no reason to keep going, exit loop
                    }
                }
            }//checking for multiple strikes
            else if(count_n == 2)
            {
                // Element 0 need not be a Strike. The loop swaps in the first Strike it meets,
                // then keeps the highest one, and the earlier one wins a tie.
                Collider temp_col = boppable[0];//just grab the first one
                foreach (Collider stone in boppable)//find the stone
                {
                    if (stone.gameObject.tag == "Strike" && temp_col.gameObject.tag != "Strike")//if just one is a strooke bopable, select it
                    {
                        temp_col = stone;
                    }
                    else if (stone.gameObject.tag == "Strike" && temp_col.gameObject.tag == "Strike")//if multiple strikes are bopable, choose the one at the top
                    {
                        if(stone.transform.position.y > temp_col.transform.position.y)
                        {
                            temp_col = stone;
                        }
                    }
                }
                StoneStrike projectile = temp_col.GetComponent<StoneStrike>();
                projectile.Swing(this.gameObject);
                }

        }
        //Player can climb ladders!
        if (climbing)//if the player is on a ladder or vine
        {
            // Climbing overrides walking, charging and platform speed.
            s_phys.vel.x = 0;//remove horizontal motion
            if ((Input.GetKey("w") || Input.GetKey(KeyCode.UpArrow)))//climb up
            {
                // Both pos0 and pos1 are pinned to the ladder x taken in OnTriggerEnter.
                s_phys.pos0.x = climbx;
                s_phys.pos1.x = climbx;//makes sure the player's x is constant at the climb position
                s_phys.vel.y = 50;//move up
                s_phys.acc.y = 300;//keeps them adhered to the ladder
            }
            else if ((Input.GetKey("s") || Input.GetKey(KeyCode.DownArrow)))//climb down
            {
                s_phys.pos0.x = climbx;
                s_phys.pos1.x = climbx;//makes sure the player's x is constant at the climb position
                s_phys.vel.y = -50;//move down
                s_phys.acc.y = 300;//adheres them
            }
            else// if notihng is pressed keep them not moving so they don't fall
            {
                s_phys.pos0.x = climbx;
                s_phys.pos1.x = climbx;//makes sure the player's x is constant at the climb position
                s_phys.vel.y = 0;//zero out velocity
                s_phys.acc.y = 300;//keep adherance
            }
            // z counts only on the frame it goes down, Comma on every frame it is held.
            if ((Input.GetKeyDown("z") || Input.GetKey(KeyCode.Comma)))//jump
            {
                // The jump check above already ran this frame with climbing true, so the jump
                // itself starts on the next press.
                climbing = false;//allow character to jump continues the climbing when pressing the jump button without this
                s_phys.acc.y = 0;//reset acceleration so the subsequent jump will be the player's jump settings
            }
        }
    }
    //Timer btw
    void FixedUpdate()
    {
        // Counters here tick once per fixed step, independent of frame rate.
        PH_Obj s_phys = GetComponent<PH_Obj>();//by then time this function is called, update should've been ran
        // Holding acc.y each step keeps the jump rising for up to maxJumpFrames steps. The 0 case
        // clears it once and moves to -1, so later steps do not keep zeroing acceleration set by
        // climbing or charging.
        if (jumpFrames > 0)//ticking down frames when the jump button is held down
        {
            s_phys.acc.y = jumpSpeed;//set the player upward acceleration
            jumpFrames--;//decrementation
        }
        else if (jumpFrames == 0)
        {//when jump frames ends, set player acceleration to 0 and jump frames to -1 so it may be invalid secondhand in update
            s_phys.acc.y = 0;
            jumpFrames = -1;
        }
        if (pogoFrames > 0)
        {//same as initial jump, but this is the pogo jump
            // Reset every step, so a pogo bounce rises at a steady speed for maxPogoFrames steps.
            s_phys.vel.y = jumpStartSpeed;
            s_phys.acc.y = jumpSpeed;
            pogoFrames--;
        }
        else if (pogoFrames == 0)
        {
            s_phys.acc.y = 0;
            pogoFrames = -1;
        }
        // inv drops by one each step, so this toggles on every other step. From 25 that is 13
        // toggles, an odd count, which is why the inv == 0 branch turns the renderer back on.
        if(inv % 2 > 0)//blink screen if player is invincible
        {
            renderer.enabled = !renderer.enabled;
        }
        if(inv > 0)//i frame decrementation
        {
            inv--;
        }
        else if(inv == 0)
        {
            renderer.enabled = true;
        }
        if (coinInv % 2 > 0)//Blinking
        {
            renderer.enabled = !renderer.enabled;
        }
        if (coinInv > 0)//coinInv frames
        {
            coinInv--;
        }
        else if (coinInv == 0 && inv == 0)
        {
            renderer.enabled = true;
        }
        //Frame decrementation for charge
        if (chargeFrames > 0)
        {
            chargeFrames--;
        }
        //Recharge ticking
        if (recharge > 0)
        {
            recharge--;
        }
        
    }
    //reconfiguring pogoing
    public void pogoFun (Collider coll)
    {//fixes a weird thing
        PH_Obj s_phys = GetComponent<PH_Obj>();
        // Ladders never bounce, stop a charge or push the player out.
        if(coll.gameObject.tag == "Climb")
        {
            return;
        }
        if (pogo)
        {//like the pogoframes, but on a wider case basis
            // The player centre must be inside coll's width and at or above its top. For coll at x
            // 10 with scale.x 4, x must be 8 to 12.
            if (transform.position.x >= coll.transform.position.x - (coll.transform.lossyScale.x / 2) && transform.position.x <= coll.transform.position.x + (coll.transform.lossyScale.x / 2) //width wise
                && transform.position.y >= coll.transform.position.y + (coll.transform.lossyScale.y / 2))//vertical check
            {
                if (coll.gameObject.tag == "Strike")
                {
                    StoneStrike boppable = coll.GetComponent<StoneStrike>();
                    boppable.pogo();
                }
                if (coll.gameObject.tag == "Harmful")//if pogoing a "Harmful" feature, remove them
                {
                    SquidManager boppable = coll.GetComponent<SquidManager>();
                    boppable.pogo();
                }
                if(coll.gameObject.tag == "ItemContain")
                {
                    ChestManager boppable = coll.GetComponent<ChestManager>();
                    boppable.pogo();
                }
                // These tags get no bounce and skip everything below.
                if (coll.gameObject.tag == "CamTrig" || coll.gameObject.tag == "Item")
                {
                    return;//avoids a null reference. There are other ways, but this streamlines stuff, because the OnTrigger handles all the rest through this func.
                }
                pogoFrames = maxPogoFrames;//assert momentum
                s_phys.vel.y = jumpStartSpeed;
                s_phys.acc.y = jumpSpeed;
                // Lifting pos1.y keeps the player from still overlapping the surface on the next
                // step.
                s_phys.pos1.y += 0.5f;//helps player off surface
            }
        }
        if (chargeFrames > 0)//like bopping, but on a wider case basis.
        {
            // Charge hits count only when the player's centre is within coll's height.
            if (transform.position.y >= coll.transform.position.y - (coll.transform.lossyScale.y / 2) && transform.position.y <= coll.transform.position.y + (coll.transform.lossyScale.y / 2))                 
            {
                if (coll.gameObject.tag == "Strike")
                {
                    StoneStrike boppable = coll.GetComponent<StoneStrike>();
                    boppable.Swing(this.gameObject);
                }
                if (coll.gameObject.tag == "ItemContain")
                {
                    ChestManager boppable = coll.GetComponent<ChestManager>();
                    boppable.Swing();
                }
                if (coll.gameObject.tag == "Harmful")//if charge conking a "Harmful" feature, remove them
                {
                    SquidManager boppable = coll.GetComponent<SquidManager>();
                    boppable.pogo();
                }
            }

        }
        if (chargeFrames > 0)//for when the player crashes into something while charging. stops accelerating, stop over layering velocity, and spot correction
        {
            // Only side contacts stop a charge, and colliders centred below the player's bottom
            // edge are treated as floor.
            if (!s_phys.sideCollide)
            {
                return;
            }
            if (coll.transform.position.y < transform.position.y - (transform.lossyScale.y / 2))
            {
                return;
            }
            if (charge == -1 && coll.transform.position.x < transform.position.x)
            {
                chargeFrames = 0;
                s_phys.vel.x = 0;
                // Snaps the player flush with coll. With coll at x 10, both widths 2 and charging
                // left, pos1.x lands at 12.
                s_phys.pos1.x = coll.transform.position.x + ((coll.transform.lossyScale.x + transform.lossyScale.x) / 2);
            }
            else if (charge == 1 && coll.transform.position.x > transform.position.x)
            {
                chargeFrames = 0;
                s_phys.vel.x = 0;
                s_phys.pos1.x = coll.transform.position.x - ((coll.transform.lossyScale.x + transform.lossyScale.x) / 2);
            }
        }

        // Background and Harmful skip the push-out and the pogo landing check.
        if (coll.gameObject.tag == "Background" || coll.gameObject.tag == "Harmful")//trigger for camera movement
        {
            return;
        }
        //general movement fix for when the player hits a wall
        if (Mathf.Abs(transform.position.x - coll.transform.position.x) < ((coll.transform.lossyScale.x + transform.lossyScale.x) / 2) && coll.transform.position.y > transform.position.y - (transform.lossyScale.y / 2))
        {
            if (transform.position.x - coll.transform.position.x < 0)
            {
                s_phys.pos1.x = coll.transform.position.x - ((coll.transform.lossyScale.x + transform.lossyScale.x) / 2);
            }
            else
            {
                s_phys.pos1.x = coll.transform.position.x + ((coll.transform.lossyScale.x + transform.lossyScale.x) / 2);
            }
        }
        else if (pogo && pogoFrames <= 0)//to remove pogoframe when 0, in case I want to change it in a different function
        {
            // Landing on top with no pogo frames left ends the pogo.
            if (transform.position.y >= coll.transform.position.y + (coll.transform.lossyScale.y / 2))
            {
                pogoFrames = 0;
                pogo = false;
            }
        }

    }
    //all callable OnTrigger occurrences
    void OnTriggerEnter(Collider coll)
    {
        PH_Obj s_phys = GetComponent<PH_Obj>();//simplicity
        if (coll.gameObject.tag == "Climb" && !climbing)//if you hit the climb, it makes them able to climb their best!
        {
            // Because Stay re-enters, pressing up later while still touching the ladder also
            // starts climbing.
            if (Input.GetKey("w") || Input.GetKey(KeyCode.UpArrow))//only whea they press up
            {
                climbing = true; 
                climbx = coll.transform.position.x;
            }
        }
        s_phys.trig(coll);//general ph
        //for hurting the player, used the most arbitrary like 4 if statements for it yikes
        float leftside, rightside, top, bottom;
        //all the ins/set ups, didn't want to retranslate
        if (coll.gameObject.tag == "Harmful" || coll.gameObject.tag == "HarmfulStationary")
        {
            if (inv == 0 && coinInv == 0)
            {
                leftside = coll.transform.position.x - (coll.transform.lossyScale.x / 2);//variable to shorten
                rightside = coll.transform.position.x + (coll.transform.lossyScale.x / 2);
                top = coll.transform.position.y + (coll.transform.lossyScale.y / 2);
                bottom = coll.transform.position.y - (coll.transform.lossyScale.y / 2);
                // Pogoing from above, or charging at the coll's height, takes no damage.
                if (pogo && transform.position.y > top && (transform.position.x >= leftside && transform.position.x <= rightside))
                {//don't feel like putting these in there max nesting next time
                }
                else if (chargeFrames > 0 && transform.position.y <= top && transform.position.y >= bottom) { }//invulnerable to charging
                else if (((inv == 0) && ((transform.position.x >= leftside && transform.position.x <= rightside)
                     || (transform.position.y >= bottom && transform.position.y <= top))))
                {//took forever for me to realize that || isn't a or if statement, it's all truths standalone. Long 8 hours of debugging. (Pasted from CamTrig)
                    if (transform.position.x < coll.transform.position.x)//simple enough to understand
                    {
                        // Knockback pushes the player away from coll by jumpPos, 20 units.
                        s_phys.pos1.x -= jumpPos;
                    }
                    else
                    {
                        s_phys.pos1.x += jumpPos;
                    }
                    // Restarting inv also stops OnTriggerStay from repeating this hit.
                    inv = maxInv;//inv update
                    health--;//hp update
                    // With health 3, the third hit respawns.
                    if (health == 0)//if they're dead respawn
                    {
                        Respawn();
                    }
                }
            }
        }
        // Runs even when damage was skipped, and again on every Stay step while touching.
        if(coinInv > 0 && coll.gameObject.tag == "Harmful")//coin collision fix (or mess up)
        {
            SquidManager boppable = coll.GetComponent<SquidManager>();
            boppable.pogo();
        }
    }
    void OnTriggerStay(Collider coll)
    {
        OnTriggerEnter(coll);//re-enter to fix any mess up
    }
    void OnTriggerExit(Collider coll)//getoff climb. leaves action dangling if not on the block
    {
        if (coll.gameObject.tag == "Climb")
        {
            climbing = false;
        }
    }
    //Respawn functions
    public void Respawn()
    {//reset positional values
        PH_Obj s_phys = GetComponent<PH_Obj>();
        s_phys.pos0 = spawn;
        s_phys.pos1 = spawn;
        transform.position = spawn;
        // lives counts continues. Starting at 3, this reload happens on the fourth respawn, and
        // the lines after it still run in this call, leaving lives at -1.
        if (lives == 0)//game over stuff
        {
            Application.LoadLevel(currLevel);//reset to the begin((っ▀¯▀)つ
        }
        lives--;
        health = 3;
        // Needs objects named Main Camera and Time in the scene.
        CameraMove camera = GameObject.Find("Main Camera").GetComponent<CameraMove>();//set to the right level realistically
        camera.level = spawnLevel;
        GameObject stopwatch = GameObject.Find("Time");//timer thilng
        TimeScript stop = stopwatch.GetComponent<TimeScript>();//timer
        stop.time = stop.maxtime;//reset it
    }
}
