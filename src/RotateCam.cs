/*
 * Turns this object's parent from mouse drags while the right button is held, accumulating heading
 * and pitch in degrees.
 */
using UnityEngine;

public class RotateCam : MonoBehaviour
{
    private Transform m_transform;
    private Vector3 m_oldMouse;
    private float m_heading;
    private float m_pitch;
    [SerializeField]
    private float m_horizontalSpeed = 1f;
    [SerializeField]
    private float m_verticalSpeed = 1f;
    

	// Use this for initialization
	void Start ()
	{
	    m_transform = transform.parent;
	}
	
	// Update is called once per frame
	void Update ()
	{
	    if (Input.GetMouseButton(1))
	    {
	        // Both axes divide by screen width, so equal pixel moves give equal turns; a
	        // full-width drag at speed 1 adds one degree.
	        m_heading += (Input.mousePosition.x - m_oldMouse.x) * m_horizontalSpeed / Screen.width;
            m_pitch += (Input.mousePosition.y - m_oldMouse.y) * m_verticalSpeed / Screen.width;

            m_transform.rotation = Quaternion.Euler(m_pitch, m_heading, 0f);
	    }

	    // Stored every frame, even with the button up, so a new drag starts without a jump.
	    m_oldMouse = Input.mousePosition;
	}
}
