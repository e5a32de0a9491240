/*
 * Moves an object at a constant rate every frame and, depending on the loaded scene name, checks
 * its distance to up to five assigned transforms. When it comes close enough to any of them, it
 * plays a death animation, spawns an optional effect, disables itself and destroys the object one
 * second later. The scene decides which targets are checked: five in wolf6, four in wolf5, and two
 * in wolf1 to wolf4. Targets left unassigned are skipped, so a scene may leave any of them empty.
 */
using UnityEngine;

public class StagWolfScript : MonoBehaviour {

	/// <summary>
	/// Static, so one value is shared by every instance in every scene; it is an int, so speed
	/// changes in whole units per second.
	/// </summary>
	public static int movespeed = 2;
	public float speed;
	public GameObject DecayFX;
	public float DecayDuration = 10f;
	/// <summary>
	/// Applied through Translate in local space, so the path turns with the object's own rotation.
	/// </summary>
	public Vector3 userDirection = Vector3.right;
	/// <summary>
	/// Scratch value that each target check in the same frame overwrites.
	/// </summary>
	private float distance;
	/// <summary>
	/// The first target has a 2-unit reach in wolf6, wolf5 and wolf1 and a 1-unit reach elsewhere;
	/// every other target always uses a 1-unit reach.
	/// </summary>
	public Transform target_one;
	public Transform target_two;
	public Transform target_three;
	public Transform target_four;
	public Transform target_five;

	void Start () {
	}

	void Update () {

		// Scaled by frame time: with movespeed 2 and the default right vector, the object moves 2
		// units per second along its local x, about 0.033 units per frame at 60 fps.
		transform.Translate(userDirection * movespeed * Time.deltaTime);

		// wolf6 is tested on its own, while wolf5 through wolf1 form one else-if chain, so at most
		// one of those blocks runs per frame.
		if(Application.loadedLevelName == "wolf6")
		{
			// Unity's bool conversion of a Transform is false when it is unassigned or destroyed,
			// so a missing target is skipped instead of throwing.
			if(target_one)
			{
				// Distance is in world units. For example, a target at (3,0,0) and this object at
				// (1.5,0,0) give 1.5, which falls inside this 2-unit reach but would miss the
				// 1-unit reach of the other targets.
				distance = Vector3.Distance(target_one.position, transform.position);
				if(distance <= 2f){
					// Needs an Animation component with a clip named death on the same object.
					GetComponent<Animation>().Play("death");
					
				// The decay splash effect
				if (DecayFX) {
					// Spawned at the current position with no rotation and removed after
					// DecayDuration seconds, so it outlives the object destroyed below.
					GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
					Destroy(decayFX, DecayDuration);
				}
					
			
					// The one-second delay keeps the object in the scene while the death clip
					// plays. Disabling the script stops Update, and with it movement and checks,
					// from the next frame on.
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
			
			if(target_two)
			{
				// Same steps as the first target, but with a 1-unit reach.
				distance = Vector3.Distance(target_two.position, transform.position);
				if(distance <= 1f){
					GetComponent<Animation>().Play("death");
					
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
			
			if(target_three)
			{
				distance = Vector3.Distance(target_three.position, transform.position);
				if(distance <= 1f){
					GetComponent<Animation>().Play("death");
					
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
			
			if(target_four)
			{
				distance = Vector3.Distance(target_four.position, transform.position);
				if(distance <= 1f){
					GetComponent<Animation>().Play("death");
					
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
			
			// Only wolf6 checks this fifth target.
			if(target_five)
			{
				distance = Vector3.Distance(target_five.position, transform.position);
				if(distance <= 1f){
					GetComponent<Animation>().Play("death");
					
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
		}

		// wolf5 checks four targets with the same steps and reaches as wolf6 and leaves
		// target_five unchecked.
		if(Application.loadedLevelName == "wolf5")
		{
			if(target_one)
			{
				distance = Vector3.Distance(target_one.position, transform.position);
				if(distance <= 2f){
					GetComponent<Animation>().Play("death");
					
					// The decay splash effect
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
			
			if(target_two)
			{
				distance = Vector3.Distance(target_two.position, transform.position);
				if(distance <= 1f){
					GetComponent<Animation>().Play("death");
					
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
			
			if(target_three)
			{
				distance = Vector3.Distance(target_three.position, transform.position);
				if(distance <= 1f){
					GetComponent<Animation>().Play("death");
					
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
			
			if(target_four)
			{
				distance = Vector3.Distance(target_four.position, transform.position);
				if(distance <= 1f){
					GetComponent<Animation>().Play("death");
					
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
		}

		else if(Application.loadedLevelName == "wolf4")
		{
			// wolf4, wolf3, wolf2 and wolf1 each check only the first two targets, so the rest can
			// stay unassigned in those scenes.
			if(target_one)
			{
				distance = Vector3.Distance(target_one.position, transform.position);
				// In wolf4, wolf3 and wolf2 the first target uses the 1-unit reach.
				if(distance <= 1f){
					GetComponent<Animation>().Play("death");
					
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
			
			if(target_two)
			{
				distance = Vector3.Distance(target_two.position, transform.position);
				if(distance <= 1f){
					GetComponent<Animation>().Play("death");
					
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
		}

		else if(Application.loadedLevelName == "wolf3")
		{
			if(target_one)
			{
				distance = Vector3.Distance(target_one.position, transform.position);
				if(distance <= 1f){
					GetComponent<Animation>().Play("death");
					
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
			
			if(target_two)
			{
				distance = Vector3.Distance(target_two.position, transform.position);
				if(distance <= 1f){
					GetComponent<Animation>().Play("death");
					
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
		}

		else if(Application.loadedLevelName == "wolf2")
		{
			if(target_one)
			{
				distance = Vector3.Distance(target_one.position, transform.position);
				if(distance <= 1f){
					GetComponent<Animation>().Play("death");
					
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
			
			if(target_two)
			{
				distance = Vector3.Distance(target_two.position, transform.position);
				if(distance <= 1f){
					GetComponent<Animation>().Play("death");
					
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
		}

		else if(Application.loadedLevelName == "wolf1")
		{
			if(target_one)
			{
				distance = Vector3.Distance(target_one.position, transform.position);
				// wolf1 uses the 2-unit reach for the first target again, as wolf6 and wolf5 do.
				if(distance <= 2f){
					GetComponent<Animation>().Play("death");
					
					// The decay splash effect
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
				
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
			
			if(target_two)
			{
				distance = Vector3.Distance(target_two.position, transform.position);
				if(distance <= 1f){
					GetComponent<Animation>().Play("death");
					
					if (DecayFX) {
						GameObject decayFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
						Destroy(decayFX, DecayDuration);
					}
					
					Destroy (this.gameObject, 1f);
					enabled = false;
				}
			}
		}
		
		}
	}
