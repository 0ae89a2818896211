using UnityEngine;

/// <summary>
/// Keeps the camera turned toward m_ship, the part that a button last chose.
/// </summary>
public class ShipCamera : MonoBehaviour
{
    public GameObject m_ship;

    void LateUpdate()
    {
        if (m_ship != null)
            transform.LookAt(m_ship.transform);
    }
}
