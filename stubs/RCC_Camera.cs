// Stand-in for the car controller package's camera: it keeps the car that it follows.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
	public GameObject playerCar;

	public void SetPlayerCar(GameObject player)
	{
		playerCar = player;
	}
}
