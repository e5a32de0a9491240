/*
 * Moves a stag along a fixed direction each frame and, depending on which scene is loaded, kills
 * it when it comes near any of up to five assigned target transforms. Update first moves the
 * object, then picks a branch by scene name. Each branch measures the distance to its own set of
 * targets against a radius of 1 or 2 units. A kill plays the "death" animation, may spawn the
 * DecayFX prefab for DecayDuration seconds, removes the stag after one second and disables the
 * script so it stops moving. In a scene that matches no branch, the stag only moves.
 */
using UnityEngine;

public class StagScript : MonoBehaviour
{
 
 public float speed;
 /// <summary>
 /// Prefab spawned where the stag dies; when left unassigned, the death still happens but no effect
 /// appears.
 /// </summary>
 public GameObject DecayFX;
 /// <summary>
 /// Scratch value: each check writes it just before reading it, so nothing from an earlier frame or
 /// block is ever compared.
 /// </summary>
 private float distance;
 /// <summary>
 /// Which of the five targets are consulted depends on the scene: all five in Scene14, the first
 /// four in Scene13, and only the first two elsewhere.
 /// </summary>
 public Transform target_one;
 public Transform target_two;
 public Transform target_three;
 public Transform target_four;
 public Transform target_five;
 /// <summary>
 /// Seconds before a spawned effect is destroyed; the default of 10 lets it outlast the stag, which
 /// is removed after 1 second.
 /// </summary>
 public float DecayDuration = 10;
 /// <summary>
 /// Scaled by movespeed, so with the default unit-length vector the stag covers exactly movespeed
 /// units per second.
 /// </summary>
 public Vector3 userDirection = Vector3.right;
 /// <summary>
 /// Static, so every StagScript shares this one value and changing it changes the speed of all
 /// stags at once.
 /// </summary>
 public static int movespeed = 2;
 
 //Use this for initialization
 void Start () {

		
	
 }
/// <summary>
/// Runs every frame while the script is enabled; disabling it on death halts both the movement and
/// the range checks.
/// </summary>
void Update () {
 
 // Translate defaults to local space, so the direction turns with the stag's rotation. Example:
 // movespeed 2 and a 0.02 s frame move it 0.04 units, or 2 units per second.
 transform.Translate (userDirection * movespeed * Time.deltaTime);
 
// This is a standalone if, so the Scene13 chain below is still evaluated afterwards, though none
// of its scene names match while Scene14 is loaded.
if (Application.loadedLevelName == "Scene14")
{	
 // Unity treats an unassigned or destroyed Transform as false, so empty target slots are skipped
 // without error.
 if(target_one )
         {
         distance = Vector3.Distance (target_one.position, transform.position);
              // The comparison is inclusive. Only the first target uses a 2-unit radius, and only
              // in Scene14, Scene13 and Scene8; every other target and scene uses 1 unit.
              if (distance <= 2)
             {
               // The stag needs an Animation component with a clip named "death".
               GetComponent<Animation>().Play("death"); 
                if(DecayFX)
                {
                  // The effect is a separate object with no rotation, so it stays when the stag is
                  // destroyed and is cleaned up on its own timer.
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              // The one-second delay lets the death animation show before removal. Turning the
              // script off stops movement during that second and keeps this block from repeating
              // each frame while still in range.
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 
		 
	// Each target block tests independently, so being in range of any one target is enough to
	// trigger the death.
	if(target_two )
         {
          distance = Vector3.Distance (target_two.position, transform.position);
              if (distance <= 1)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 	
		 
	if(target_three )
         {
          distance = Vector3.Distance (target_three.position, transform.position);
              if (distance <= 1)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 
		 
	if(target_four )
         {
          distance = Vector3.Distance (target_four.position, transform.position);
              if (distance <= 1)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 
		 
	// The fifth target is consulted only in this scene.
	if(target_five )
         {
         distance = Vector3.Distance (target_five.position, transform.position);
              if (distance <= 1)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 
}
		
		
// Scene13 repeats the Scene14 checks minus the fifth target, with the same 2-unit radius for the
// first.
if (Application.loadedLevelName == "Scene13")
{		
     if(target_one )
             {
             distance = Vector3.Distance (target_one.position, transform.position);
              if (distance <= 2)
             {
               GetComponent<Animation>().Play("death"); 
                if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 
		 
			if(target_two )
             {
              distance = Vector3.Distance (target_two.position, transform.position);
              // Same 1-unit rule as the second target in every other scene.
              if (distance <= 1)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 	
		 
			if(target_three )
         {
          distance = Vector3.Distance (target_three.position, transform.position);
              if (distance <= 1)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 
		 
			if(target_four )
         {
           distance = Vector3.Distance (target_four.position, transform.position);
              if (distance <= 1)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 
}
else if(Application.loadedLevelName == "Scene12")
{		
		 
			// Scene12 checks only the first two targets, both within 1 unit.
			if(target_one )
             {
             distance = Vector3.Distance (target_one.position, transform.position);
              if (distance <= 1)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 	
		 
			if(target_two )
         {
              distance = Vector3.Distance (target_two.position, transform.position);
              if (distance <= 1)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 
}
else if(Application.loadedLevelName == "Scene11")
{	
              
     // Scene11 behaves exactly like Scene12: two targets, both with a 1-unit radius.
     if(target_one )
         {
         distance = Vector3.Distance (target_one.position, transform.position);
              if (distance <= 1)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 
		 
			if(target_two )
         {
            distance = Vector3.Distance (target_two.position, transform.position);
              if (distance <= 1)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 
}
else if(Application.loadedLevelName == "Scene10")
{	
        
     // Scene10 matches Scene12 and Scene11 as well.
     if(target_one )
         {
         distance = Vector3.Distance (target_one.position, transform.position);
              if (distance <= 1)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 
		 
			if(target_two )
             {
              distance = Vector3.Distance (target_two.position, transform.position);
              if (distance <= 1)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 
}

else if(Application.loadedLevelName == "Scene8")
{	
      
     // Scene8 differs from Scene10 only in giving the first target a 2-unit radius.
     if(target_one )
         {
         distance = Vector3.Distance (target_one.position, transform.position);
              // Example: a first target 1.5 units away kills the stag here, but the same distance
              // in Scene10 does not, since 1.5 > 1.
              if (distance <= 2)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 
		 
			// The second target keeps the 1-unit radius even in this scene.
			if(target_two )
             {
             distance = Vector3.Distance (target_two.position, transform.position);
              if (distance <= 1)
             {
               GetComponent<Animation>().Play("death"); 
               if(DecayFX)
                {
                  GameObject go = Instantiate(DecayFX, transform.position, Quaternion.identity) as GameObject;
                  Destroy(go,DecayDuration);
                }    
              Destroy(gameObject,1);
              enabled = false;
             
             }
         } 
}
		
}
}
