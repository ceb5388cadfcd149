/*
 * Drives an animated character from the traffic AI's car-style outputs. Start hooks two callbacks
 * onto the TSTrafficAI on the same object, OnAIUpdate keeps a speed and a steering value, and
 * Update passes both to Locomotion each frame while keeping rigidbody rotation frozen.
 */
using UnityEngine;

public class PedestrianController : MonoBehaviour {

	protected Animator animator;
	private float speed = 0.0f;
	public float direction = 0;
	private Locomotion locomotion;
	private Rigidbody body;

	private void Start()
	{
		body = GetComponent<Rigidbody>();

		animator = GetComponent<Animator>();
		locomotion = new Locomotion(animator);

		TSTrafficAI traffic = GetComponent<TSTrafficAI>();
		traffic.OnUpdateAI = OnAIUpdate;
		traffic.UpdateCarSpeed = UpdateSpeed;

	}


	private void UpdateSpeed(out float carSpeed)
	{
		carSpeed = body.velocity.magnitude;
	}


	private void OnAIUpdate(float steering, float brake, float throttle, bool isUpSideDown)
	{
		// Example: throttle 0.8 and brake 0.3 give 0.5; a brake above the throttle clamps to 0.
		speed = Mathf.Clamp01(throttle - brake);
		direction = steering;
	}


	// Update is called once per frame
	void Update () 
	{
		if(animator)
		{
			//Freeze rotation on all axes
			if(body.constraints!=RigidbodyConstraints.FreezeRotation)
			{
				body.constraints= RigidbodyConstraints.FreezeRotation;
			}


			locomotion.Do(speed, 45 * direction);
		}
	}


}
