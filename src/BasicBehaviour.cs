using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Manages the player behaviours: the subscribed ones, and which of them is current.
/// </summary>
public class BasicBehaviour : MonoBehaviour
{
	public Transform playerCamera;                                        // The camera that follows the player.
	public Vector3 lastDirection;                                         // Last direction the player faced.
	private List<GenericBehaviour> behaviours = new List<GenericBehaviour>(); // Behaviours that can take over.
	private int currentBehaviour;                                         // Code of the current behaviour, 0 for none.

	void FixedUpdate ()
	{
		// Only the current behaviour runs its fixed update.
		foreach (GenericBehaviour behaviour in behaviours)
		{
			if (behaviour.enabled && IsCurrentBehaviour(behaviour.behaviourCode))
			{
				behaviour.LocalFixedUpdate();
			}
		}
	}

	public void SubscribeBehaviour(GenericBehaviour behaviour)
	{
		behaviours.Add(behaviour);
	}

	// Makes the behaviour the current one; a repeat changes nothing.
	public void RegisterBehaviour(int behaviourCode)
	{
		currentBehaviour = behaviourCode;
	}

	// Clears the current behaviour when it is the one given.
	public void UnregisterBehaviour(int behaviourCode)
	{
		if (IsCurrentBehaviour(behaviourCode))
		{
			currentBehaviour = 0;
		}
	}

	public bool IsCurrentBehaviour(int behaviourCode)
	{
		return currentBehaviour == behaviourCode;
	}

	public void SetLastDirection(Vector3 direction)
	{
		lastDirection = direction;
	}
}
