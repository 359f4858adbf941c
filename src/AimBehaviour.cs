using UnityEngine;

/// <summary>
/// This class extends the GenericBehaviour.
/// When aiming, the player can't sprint and rotates to face the same direction the camera is facing.
/// </summary>

public class AimBehaviour : GenericBehaviour
{
	public Texture2D crosshair;                                  // Crosshair texture, just a visual reference for the player.
	private int aimBool;                                         // Animator variable related to aiming.
	private bool aim;                                            // Boolean to determine whether or not the player is aiming.
	public float aimTurnSmoothing = 15f;                         // Speed of turn response when player is aiming and camera is following, to give a smooth soft feel.
	public Vector3 aimPivotOffset = new Vector3(0f, 1.7f, -0.3f);// Offset to repoint the camera when aiming.
	public Vector3 aimCamOffset = new Vector3(0.8f, 0f, -1f);    // Offset to relocate the camera when aiming to get a better view over the player's shoulder.
	
	// Start is always called after any Awake functions.
	void Start ()
	{
		// Set up the references.
		aimBool = Animator.StringToHash("Aim");		
		// Subscribe this behaviour to the tatical behaviours manager.
		behaviourManager.SubscribeBehaviour(this);
	}
	
	// Update is used to set features regardless the active behaviour.
	void Update ()
	{
		// Get the aim value from player input.
		aim = Input.GetButton("Aim");
		// Activate or deactivate aim behaviour according the player input and its relation to the main behaviour manager.
		if (aim)
		{
			// Registration repeats every frame while the button is held.
			behaviourManager.RegisterBehaviour(behaviourCode);	
		}
		else if (behaviourManager.IsCurrentBehaviour(behaviourCode))
		{
			// Unregister only when aim is the active behaviour, so releasing the button never
			// removes another behaviour.
			behaviourManager.UnregisterBehaviour(behaviourCode);	
		}
		// Toggle sprint according to whether or not the player is aiming. 
		canSprint = !aim;
		// Change camera offset from right to left and vice-versa during aim.
		if (aim && Input.GetButtonDown("Fire3"))
		{
			// Flipping the sign mirrors the shoulder view, for example 0.8 to -0.8, and only while
			// aiming.
			aimCamOffset.x = aimCamOffset.x * -1f;
		}
		// For better aiming, the animator plays the animation in reverse to get back from scope.
		anim.SetBool(aimBool, aim);
	}
	
	public override void LocalFixedUpdate()
	{
		AimManagement();
	}
	
	// Handle player rotation while aiming.
	void AimManagement()
	{
		Rotating();
	}
	
	// Get the correct player's facing while aiming.
	void Rotating()
	{
		// Take player's forward as aim direction.
		Vector3 forward = behaviourManager.playerCamera.TransformDirection(Vector3.forward);
		// Dropping the vertical part keeps the body upright so it only yaws to match the camera.
		forward.y = 0f;
		forward = forward.normalized;
		// Set target rotation as the current forward value to keep same directioning as the camera after ending aim.
		Quaternion targetRotation = Quaternion.LookRotation(forward);
		// Get the current behaviour rotation.
		Quaternion newRotation = Quaternion.Slerp(rbody.rotation, targetRotation, aimTurnSmoothing * Time.deltaTime);
		// Rotate the player according to camera forward.
		rbody.MoveRotation(newRotation);
		// Pass the final direction for other behaviours which depends on the direction to properly behave.
		behaviourManager.SetLastDirection(forward);
	}
	
	void OnGUI()
	{
	}
}
