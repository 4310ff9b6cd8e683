using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the level clock down in fixed steps and respawns the player when it runs out.
/// </summary>
public class TimeScript : MonoBehaviour {

    //Used for stop watch functions
    public int time = 600; //Gameplay is at 600, so I can use this number as my frame count.
    public int maxtime = 600;//for start up, and in case these need to be changed for levels
    public int frames = 50;//Set it pretty low, since I'm using a framecount
    public Text timer;//getting a text for some fun times
	// Use this for initialization
	void Start ()
    {
        timer = GetComponent<Text>();//comp accessing
        timer.text = "Time: ";//nice label
        timer.text += time;//relay the number
	}
	//it's all framecounts from here onwards... nice and easy?
	// Update is called once per frame
	void FixedUpdate ()
    {//like about a second. subtract the time by 1
        // One count of time takes 51 steps: 50 that only decrement frames, plus the one that
        // reloads it.
        if (frames > 0)
        {
            frames--;
            return;
        }
        frames = 50;
        time--;//the decrement of time
        timer.text = "Time: ";//updated if it went 0
        timer.text += time;
        // Fires only below 0, so the display reaches 0 first. Needs an object named Scrooge with a
        // Player.
        if(time < 0)//or if not, reset everything
        {
            Player player = GameObject.Find("Scrooge").GetComponent<Player>();
            player.Respawn();//basically restart.
            time = maxtime;
        }
    }
}
