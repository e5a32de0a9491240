/*
 * Makes an enemy wander: every 100 to 499 frames it picks a random ground point near the origin,
 * turns smoothly toward it and runs there at Speed units per second.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    public Transform Myself;

    public AudioClip[] footstepSound;
    public Vector3 targetPosition;

    /// <summary>
    /// Frames left before a new target is picked; counted down once per Update.
    /// </summary>
    public int timethink;

    public float Speed = 3.0f;

    void Start()
    {
        Myself.GetComponent<Animation>().CrossFade("run", 0.3f);
    }

    void Update()
    {
        Myself.GetComponent<Animation>().CrossFade("run", 0.3f);
        if (timethink <= 0)
        {
            targetPosition = new Vector3(Random.Range(-200, 200), 0, Random.Range(-200, 200));
            timethink = Random.Range(100, 500);
        }
        else
        {
            timethink--;
        }

        // Keeps the target at the enemy's own height so turning and moving stay horizontal.
        targetPosition.y = transform.position.y;

        if (Vector3.Distance(targetPosition, transform.position) > 0)
        {
            Quaternion targetRotation = Quaternion.LookRotation((targetPosition - transform.position).normalized);
            transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 5.0f);
        }
        transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * Speed); 
    }
}
