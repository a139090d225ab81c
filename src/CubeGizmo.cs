/*
 * Draws an editor-only wire cube at the object's position, using the set colour and edge length.
 */
using UnityEngine;

public class CubeGizmo : MonoBehaviour {
    public Color m_gizmoColor = Color.blue;
    public float m_gizmoWidth = 5.0f;

    private void OnDrawGizmos()
    {
        Gizmos.color = m_gizmoColor;
        Gizmos.DrawWireCube(transform.position,
            new Vector3(m_gizmoWidth, m_gizmoWidth, m_gizmoWidth));
    }
}
