using UnityEngine;

/// <summary>
/// Base of the player behaviours that the BasicBehaviour on the same object runs, one at a time.
/// </summary>
public class GenericBehaviour : MonoBehaviour
{
	protected Animator anim;                      // Reference to the Animator component.
	protected Rigidbody rbody;                    // Reference to the Rigidbody component.
	protected BasicBehaviour behaviourManager;    // Reference to the behaviour manager on this object.
	public int behaviourCode;                     // Names this behaviour's class to the manager.
	public bool canSprint;                        // Whether the player may sprint under this behaviour.

	void Awake ()
	{
		// Set up the references.
		anim = GetComponent<Animator>();
		rbody = GetComponent<Rigidbody>();
		behaviourManager = GetComponent<BasicBehaviour>();
		behaviourCode = this.GetType().GetHashCode();
		canSprint = true;
	}

	// Called by the manager's FixedUpdate while this is the current behaviour.
	public virtual void LocalFixedUpdate()
	{
	}
}
