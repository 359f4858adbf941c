// Stand-in for the minimap package's map: it draws nothing and keeps the object that it follows.
using UnityEngine;

public class bl_MiniMap : MonoBehaviour
{
	public GameObject m_Target;
}
