using UnityEngine;

public class PedestrianController : MonoBehaviour {

	protected Animator animator;
	private float speed;
	public float direction;
	private Locomotion locomotion;
    private Rigidbody body;
	// Use this for initialization
	void Start () {
        body = GetComponent<Rigidbody>();
		animator = GetComponent<Animator> ();
		locomotion = new Locomotion (animator);
		

		// TSTrafficAI must be on the same object; its callbacks drive this character instead of a
		// car.
		TSTrafficAI traffic = GetComponent<TSTrafficAI> ();
		traffic.OnUpdateAI = new TSTrafficAI.OnUpdateAIDelegate (OnAIUpdate);
		traffic.UpdateCarSpeed = new TSTrafficAI.GetCarSpeedDelegate (UpdateSpeed);
		
	}

	void UpdateSpeed(out float carSpeed)
	{
        // Reports the body's speed in any direction as the speed the traffic AI reads.
        carSpeed = body.velocity.magnitude;   
	}


	void OnAIUpdate(float steering, float brake, float throttle, bool isUpSideDown){
		// Example: throttle 0.8, brake 0.3 gives 0.5; braking harder than throttle gives 0.
		speed = Mathf.Clamp01(throttle - brake);
        direction = steering;
  }
		
	
	// Update is called once per frame
	void Update () {
		if (animator) {
			// Rotation is frozen each frame so physics cannot tip the character over.
			if(body.constraints != RigidbodyConstraints.FreezeRotation)
				body.constraints = RigidbodyConstraints.FreezeRotation;
			// Steering of 1 becomes a 45 degree turn request.
			locomotion.Do (speed,45*direction);			
            
		}
    }
   

}
