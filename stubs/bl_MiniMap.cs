// Stand-in for the third-party minimap asset, a renderer: only the target it follows.
using UnityEngine;

public class bl_MiniMap : MonoBehaviour
{
    public GameObject m_Target;
}
