/*
 * Holds one body's motion for the PH_Engine integrator and resolves its overlaps with solid blocks
 * as axis-aligned boxes. Start registers it in PH_Engine.phos, which the engine steps every fixed
 * update: it shifts pos0 into posF, takes pos0 from the transform and sets pos1 = pos0 + vel*t,
 * while this FixedUpdate writes pos1 to the transform. Trigger callbacks compare boxes built at
 * posF, pos0 and pos1 with the other collider's box, and correct pos1, vel or acc to stop the body
 * at floors, ceilings and walls. PlayerCont bodies then pass the collider to Player.pogoFun.
 */
using UnityEngine;

public class PH_Obj : MonoBehaviour {
	/// <summary>
	/// Extra acceleration per second; the engine adds grav to it only when grav is constant, and
	/// some ceiling hits clear its y.
	/// </summary>
	public Vector3 acc = Vector3.zero;
	public Vector3 vel = Vector3.zero;
	/// <summary>
	/// posF, pos0 and pos1 are the position two steps back, the position at the start of this step
	/// and the predicted next one; box edges are built from each.
	/// </summary>
	public Vector3 posF = Vector3.zero;
	public Vector3 pos0 = Vector3.zero;
	public Vector3 pos1 = Vector3.zero;
	public PE_Grav grav = PE_Grav.constant;
	/// <summary>
	/// Set by the wall cases and cleared on any trigger exit.
	/// </summary>
	public bool sideCollide = false;
	
	// Use this for initialization
	void Start () {
		pos0 = transform.position;
		pos1 = pos0;
		// Relies on PH_Engine.Awake having created phos first; OnDestroy removes the entry.
		PH_Engine.phos.Add (this);
	}
	
	
	// Update is called once per frame
	void FixedUpdate () {
		transform.position = pos1;	
	}
	/// <summary>
	/// Only Background, Strike, HarmfulStationary, BackPlatform and ItemContain count as solid;
	/// SkySprite contacts and Strike or Item bodies return at once, skipping even the Player
	/// hand-off.
	/// </summary>
	void OnTriggerEnter(Collider coll){
		Player player = GetComponent<Player>();
		if (coll.gameObject.tag == "SkySprite") {
			return;
		}
		if (gameObject.tag == "Strike" || gameObject.tag == "Item") {
			return;
		}
		//Solid block tag check
		if (coll.gameObject.tag == "Background" || coll.gameObject.tag == "Strike" || coll.gameObject.tag =="HarmfulStationary" || coll.gameObject.tag == "BackPlatform" || coll.gameObject.tag == "ItemContain" ) {
		
		// current edges come from posF, original from pos0, target from pos1 and object from the
		// other collider, each as centre plus or minus half the lossyScale.
		float currentLeft = posF.x - transform.lossyScale.x/2;
		float currentRight = posF.x + transform.lossyScale.x/2;
		float currentTop = posF.y + transform.lossyScale.y/2;
		float currentBottom = posF.y - transform.lossyScale.y/2;
		
		float originalLeft = pos0.x - transform.lossyScale.x/2;
		float originalRight = pos0.x + transform.lossyScale.x/2;
		float originalTop = pos0.y + transform.lossyScale.y/2;
		float originalBottom =pos0.y - transform.lossyScale.y/2;
		
		float targetLeft = pos1.x - transform.lossyScale.x/2;
		float targetRight = pos1.x + transform.lossyScale.x/2;
		float targetTop = pos1.y + transform.lossyScale.y/2;
		float targetBottom =pos1.y - transform.lossyScale.y/2;
		 
		float objectLeftX = coll.transform.position.x - coll.transform.lossyScale.x /2;
		float objectRightX = coll.transform.position.x + coll.transform.lossyScale.x/2;
		float objectTopY = coll.transform.position.y + coll.transform.lossyScale.y/2;
		float objectBottomY = coll.transform.position.y - coll.transform.lossyScale.y/2;
		
		// The body's whole height lies strictly within the block at both pos0 and pos1, so only a
		// sideways push-out applies.
		if(originalBottom < objectTopY && 
		   originalBottom > objectBottomY &&
		   targetBottom < objectTopY &&
		   targetBottom > objectBottomY &&
		   originalTop < objectTopY &&
		   originalTop > objectBottomY &&
		   targetTop < objectTopY &&
		   targetTop > objectBottomY){
		
			if (targetLeft < objectRightX && 
			    targetRight > objectRightX) 
			{
				// Centres end half the summed widths apart: a block at x 5 with width 2 and a body
				// with width 1 give pos1.x 6.5.
				pos1.x = coll.transform.position.x +(coll.transform.lossyScale.x + transform.lossyScale.x)/2;
				sideCollide = true;
				
			}else if (targetRight >objectLeftX &&
			          targetLeft < objectLeftX)
			{
				pos1.x = coll.transform.position.x - (coll.transform.lossyScale.x + transform.lossyScale.x)/2;
				sideCollide = true;
			}
		} else {
			// Otherwise, with the centre inside the block's height, target edges straddling a
			// block side push it out sideways.
			if (transform.position.y >=  objectBottomY &&
			    transform.position.y <= objectTopY)
			{
				if ( targetLeft < objectLeftX && 
				    targetRight > objectLeftX) 
				{
					pos1.x = coll.transform.position.x - (transform.lossyScale.x + coll.transform.lossyScale.x)/2;
					sideCollide = true;
					
				}else if (targetRight > objectRightX &&
				          targetLeft < objectRightX)
				{
					pos1.x = coll.transform.position.x + (transform.lossyScale.x + coll.transform.lossyScale.x)/2;
					sideCollide = true;
					
				}
			}else
			if (originalLeft >= objectLeftX && originalLeft <= objectRightX &&
				    targetLeft >= objectLeftX && targetLeft <= objectRightX &&
				    currentLeft >= objectLeftX && currentLeft <= objectRightX &&
				    originalRight >= objectLeftX && originalRight <= objectRightX &&
				    targetRight >= objectLeftX && targetRight <= objectRightX &&
				    currentRight >= objectLeftX && currentRight <= objectRightX)
			{ 
				// Both edges stayed inside the block's width at all three positions, so contact is
				// vertical: a bottom above the block's centre may land, a top below it hits the
				// ceiling.
				if(originalBottom > coll.transform.position.y)
				{
				// Landing here applies only to a PlayerCont body whose Player.jump is false.
				if(gameObject.tag == "PlayerCont" && player.jump == false) 
				{
						pos1.y = (coll.transform.lossyScale.y + transform.lossyScale.y ) / 2 + coll.transform.position.y;
						
						vel.y=0;
				}
	
			}else if(originalTop < coll.transform.position.y)
			{
				// The 0.0001 gap leaves the top just below the block instead of touching it.
				pos1.y = coll.transform.position.y - (coll.transform.lossyScale.y + transform.lossyScale.y) / 2 - 0.0001f;
						vel.y = 0;
						acc.y = 0;
			}
			} else if (targetTop >= objectTopY &&
			    targetBottom <= objectBottomY)
			{
				
				// The body spans the block's full height at pos1, so it is pushed out on the side
				// its centre is on; a centre inside the block's width changes nothing.
				if (transform.position.x <= objectLeftX)
				{
					pos1.x = coll.transform.position.x - (transform.lossyScale.x + coll.transform.lossyScale.x)/2;
					sideCollide = true;
			}else if (transform.position.x >= objectRightX)
			{
				pos1.x = coll.transform.position.x + (transform.lossyScale.x + coll.transform.lossyScale.x)/2;
				sideCollide = true;
			}
			}else
			//floor level collision
			if (targetBottom <= objectTopY && targetTop >= objectTopY &&
			    !(targetTop > objectTopY && targetBottom < objectBottomY))
			{
				// Floor case: pos1 straddles the block top without spanning the block. A centre
				// above the top and over the block, or an earlier bottom at or above the top with
				// an earlier edge over it, lands; otherwise it is a wall.
				if (transform.position.y >= objectTopY &&
					transform.position.x >= objectLeftX &&
					transform.position.x <= objectRightX){
					pos1.y = coll.transform.position.y + (coll.transform.lossyScale.y + transform.lossyScale.y)/2;
					vel.y = 0;
				}
				else if((currentBottom >= objectTopY || originalBottom >= objectTopY) &&
						((currentRight >= objectLeftX &&
						  currentRight <= objectRightX)
						 ||
						 (currentLeft >= objectLeftX &&
						  currentLeft <= objectRightX))){
					pos1.y = coll.transform.position.y + (coll.transform.lossyScale.y + transform.lossyScale.y)/2;
					vel.y = 0;
				}
				// Left Wall collision
				else if ( targetRight > objectLeftX && targetLeft < objectLeftX) 
				{
					pos1.x = coll.transform.position.x - (coll.transform.lossyScale.x + transform.lossyScale.x)/2;
					sideCollide = true;
				
				}
				//Right Wall collision
				else if(targetLeft < objectRightX && targetRight > objectRightX )
				{
					pos1.x = coll.transform.position.x + (coll.transform.lossyScale.x + transform.lossyScale.x)/2;
					sideCollide = true;
				}
				
			} else
			//Ceiling collision checks
			if (targetTop >= objectBottomY && targetBottom <= objectBottomY &&
			    !(targetTop > objectTopY && targetBottom < objectBottomY))
			{ 
				// Ceiling case: the top was at or below the block before and an edge is under it
				// now, so the top is set flush with the block's bottom.
				if (originalTop <= objectBottomY &&
				    (targetLeft <= objectRightX && targetLeft >= objectLeftX ||
				     targetRight >= objectLeftX && targetRight <= objectRightX)) 
				{
					pos1.y = coll.transform.position.y - (coll.transform.lossyScale.y + transform.lossyScale.y)/2;
					vel.y = 0;
				}else if (targetRight > objectLeftX &&
				          targetLeft < objectLeftX &&
				          vel.y < 0)
				{
					// Falling while straddling the left side also snaps below the block and clears
					// acc.y; rising, or a head already inside the block, instead hits the left
					// wall.
					pos1.y = coll.transform.position.y - (coll.transform.lossyScale.y + transform.lossyScale.y)/2;
					vel.y = 0;
					acc.y = 0;
					
				}
				//Collide with left wall
				else if(targetRight > objectLeftX && targetLeft <  objectLeftX &&
				        (vel.y >= 0 || (currentTop >= objectBottomY &&
				        currentTop <= objectTopY)))
				{
					pos1.x = coll.transform.position.x -( coll.transform.lossyScale.x + transform.lossyScale.x)/2;
					vel.x = 0;
					sideCollide = true;
				}
				//Collide with right wall
				else if(targetLeft < objectRightX && targetRight > objectRightX && vel.y < 0)
				{
					// The right side mirrors this: falling snaps below, while rising or a head
					// already inside stops it against the wall and zeroes vel.x.
					pos1.y = coll.transform.position.y - (coll.transform.lossyScale.y + transform.lossyScale.y)/2;
					vel.y = 0;
					acc.y = 0;
				}else
				if(targetLeft < objectRightX && targetRight > objectRightX)
				{
					if(vel.y >= 0 || (currentTop >= objectBottomY &&
					   currentTop <= objectTopY))
					{
						pos1.x = coll.transform.position.x + (coll.transform.lossyScale.x + transform.lossyScale.x)/2;
						vel.x = 0;
						sideCollide = true;
					}
				} 
				
			}else if ((Mathf.Abs(transform.position.x - coll.transform.position.x) < ((transform.lossyScale.x + coll.transform.lossyScale.x)/2))){
					// Fallback: horizontal overlap with the centre inside the block's height
					// pushes the body toward the side its centre is on, without setting
					// sideCollide.
					if (transform.position.y <= coll.transform.position.y + coll.transform.lossyScale.y/2
						&&transform.position.y >= coll.transform.position.y - coll.transform.lossyScale.y/2){
					if((transform.position.x - coll.transform.position.x)<0){
						pos1.x = coll.transform.position.x - (coll.transform.lossyScale.x + transform.lossyScale.x)/2;
					}else{
						pos1.x = coll.transform.position.x + (coll.transform.lossyScale.x + transform.lossyScale.x)/2;	
					}
				}
				}
			}
		}
		//Player check
		if(tag == "PlayerCont"){
		// Every callback on a PlayerCont body, solid or not, ends here unless an early return
		// skipped it.
		player = GetComponent<Player>();
			player.pogoFun(coll);
		}
	}
	void OnTriggerExit(Collider coll){
		sideCollide = false;
	}
	/// <summary>
	/// Runs the full resolution again on every physics step of overlap, so resting contacts keep
	/// being corrected.
	/// </summary>
	void OnTriggerStay(Collider coll){
		OnTriggerEnter(coll);
	}
	
	public void trig(Collider coll){
		OnTriggerEnter(coll);
	}
	
	/// <summary>
	/// Unregisters from the engine's list; destroying the game object also covers the case where
	/// only this component is removed.
	/// </summary>
	void OnDestroy(){
		PH_Engine.phos.Remove(this);
		Destroy(this.gameObject);
	}
}
