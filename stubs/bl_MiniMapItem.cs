// Stand-in for the minimap package's item: an object's mark on the map.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
	// Takes the item off the map.
	public void DestroyItem(bool inmediate)
	{
		Destroy(this);
	}
}
