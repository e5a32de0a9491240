/*
 * Moves the bear each frame along a fixed direction and kills it once it comes close enough to one
 * of up to five assigned target transforms. Which targets are checked, and at what distance,
 * depends on the name of the loaded scene: Bear6 checks five, Bear5 four, and Bear4 to Bear1 two
 * each. A kill plays the legacy "death" animation, optionally spawns a timed effect, destroys the
 * bear one second later and disables this component so Update stops running on later frames.
 */
using UnityEngine;

public class StagBearScript : MonoBehaviour
{
		// 速度
	public float speed;

	/// <summary>
	/// Optional effect prefab spawned on death; if it is unassigned the bear still dies, just
	/// without an effect.
	/// </summary>
	public 	GameObject      DecayFX;

	/// <summary>
	/// Holds the latest distance in the Bear6 and Bear5 branches; in the Bear4 to Bear1 branches a
	/// local of the same name hides this field.
	/// </summary>
	float distance;
	/// <summary>
	/// Targets may be left unassigned: Unity's object-to-bool test skips a null or destroyed
	/// transform, so a scene only needs the targets its branch checks.
	/// </summary>
	public Transform target_one;
	public Transform target_two;
	public Transform target_three;
	public Transform target_four;
	public Transform target_five;

	/// <summary>
	/// Lifetime in seconds of the spawned effect, separate from the fixed one-second delay before
	/// the bear itself is destroyed.
	/// </summary>
	public  float   DecayDuration = 10.0f;

	/// <summary>
	/// Transform.Translate defaults to local space, so this direction is relative to the bear's own
	/// rotation.
	/// </summary>
	public  Vector3     userDirection = Vector3.right;
	
	// 使用MonoBehaviour公开字段
	public static int movespeed = 2;
	
	// 开始运行时
	void Start ()
	{
    }
    
	// 每一帧更新
	void Update ()
	{
	// Example: with movespeed 2 and a deltaTime of 0.02, the bear moves 0.04 units per frame,
	// which is 2 units per second regardless of frame rate.
	transform.Translate(userDirection*movespeed*Time.deltaTime);
	
	
	
// Bear6 is a standalone check, separate from the else-if chain that starts at Bear5; scene names
// must match exactly.
if(Application.loadedLevelName == "Bear6"){
		if(target_one)
		{
		//使用目标变换初始化目标位置之间的距离
	distance = Vector3.Distance( target_one.position, transform.position);
		// target_one uses a wider 2-unit radius than the others: at a distance of 1.5 this target
		// triggers, while target_two would not.
		if(distance <= 2f)
		{
			// Requires a legacy Animation component holding a clip named "death".
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				// The effect spawns at the bear's current position with no rotation and is
				// destroyed after DecayDuration, 10 seconds by default.
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			// The one-second delay leaves the death animation time to play before the object is
			// removed.
			Destroy(gameObject, 1f);
			// Disabling the component stops movement and further distance checks for the second
			// before the object is destroyed.
			enabled = false;
		}
		}
		// The remaining targets in this scene all use a 1-unit radius.
		if(target_two)
		{
		//使用目标变换初始化目标位置之间的距离
	distance = Vector3.Distance( target_two.position, transform.position);
		if(distance <= 1f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
		if(target_three)
		{
		//使用目标变换初始化目标位置之间的距离
	distance = Vector3.Distance( target_three.position, transform.position);
		if(distance <= 1f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
		if(target_four)
		{
		//使用目标变换初始化目标位置之间的距离
	distance = Vector3.Distance( target_four.position, transform.position);
		if(distance <= 1f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
		if(target_five)
		{
		//使用目标变换初始化目标位置之间的距离
	distance = Vector3.Distance( target_five.position, transform.position);
		if(distance <= 1f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
		
		
		}
		
		// Bear5 repeats the Bear6 checks for only the first four targets, with the same 2-unit
		// radius for target_one.
		if(Application.loadedLevelName == "Bear5"){
		if(target_one)
		{
		//使用目标变换初始化目标位置之间的距离
	distance = Vector3.Distance( target_one.position, transform.position);
		if(distance <= 2f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
		if(target_two)
		{
		//使用目标变换初始化目标位置之间的距离
	distance = Vector3.Distance( target_two.position, transform.position);
		if(distance <= 1f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
		if(target_three)
		{
		//使用目标变换初始化目标位置之间的距离
	distance = Vector3.Distance( target_three.position, transform.position);
		if(distance <= 1f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
		if(target_four)
		{
		//使用目标变换初始化目标位置之间的距离
	distance = Vector3.Distance( target_four.position, transform.position);
		if(distance <= 1f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
}else if(Application.loadedLevelName == "Bear4"){
		
		// Bear4 checks only two targets, both with a 1-unit radius.
		if(target_one)
		{
		//使用目标变换初始化目标位置之间的距离
	float distance = Vector3.Distance( target_one.position, transform.position);
		if(distance <= 1f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
		if(target_two)
		{
		//使用目标变换初始化目标位置之间的距离
	distance = Vector3.Distance( target_two.position, transform.position);
		if(distance <= 1f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
} else if(Application.loadedLevelName == "Bear3"){
		// Bear3 uses the same two targets and radii as Bear4.
		if(target_one)
		{
		//使用目标变换初始化目标位置之间的距离
	float distance = Vector3.Distance( target_one.position, transform.position);
		if(distance <= 1f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
		if(target_two)
		{
		//使用目标变换初始化目标位置之间的距离
	distance = Vector3.Distance( target_two.position, transform.position);
		if(distance <= 1f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
}else if(Application.loadedLevelName == "Bear2"){
		// Bear2 also matches Bear4: two targets, each with a 1-unit radius.
		if(target_one)
		{
		//使用目标变换初始化目标位置之间的距离
	float distance = Vector3.Distance( target_one.position, transform.position);
		if(distance <= 1f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
		if(target_two)
		{
		//使用目标变换初始化目标位置之间的距离
	distance = Vector3.Distance( target_two.position, transform.position);
		if(distance <= 1f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
} else if(Application.loadedLevelName == "Bear1"){
		// In Bear1, target_one again uses the wider 2-unit radius.
		if(target_one)
		{
		//使用目标变换初始化目标位置之间的距离
	float distance = Vector3.Distance( target_one.position, transform.position);
		if(distance <= 2f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
		// target_two keeps the 1-unit radius used everywhere except target_one in Bear6, Bear5 and
		// Bear1.
		if(target_two)
		{
		//使用目标变换初始化目标位置之间的距离
	distance = Vector3.Distance( target_two.position, transform.position);
		if(distance <= 1f)
		{
			GetComponent<Animation>().Play("death");
			if(DecayFX)
			{
				GameObject newFX = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
				Destroy(newFX, DecayDuration);
			}
			Destroy(gameObject, 1f);
			enabled = false;
		}
		}
}
	}
}
