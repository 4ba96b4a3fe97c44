/*
 * Makes this UI element follow the mouse each frame by projecting the mouse position through the
 * main camera onto its own RectTransform plane.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class StainCC : MonoBehaviour {
	
	private RectTransform m_DraggingPlane;
	public Vector3 corre;
	// Use this for initialization
	void Start () 
	{
		m_DraggingPlane = transform.GetComponent<RectTransform>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (gameObject.name == "sco") 
		{
			Vector3 globalMousePos;
			// The object named "sco" subtracts corre from the mouse position first, so it sits
			// that far from the cursor in screen space. The return skips the plain follow below.
			if (RectTransformUtility.ScreenPointToWorldPointInRectangle (m_DraggingPlane, Input.mousePosition - corre, Camera.main, out globalMousePos)) 
			{
				m_DraggingPlane.position = globalMousePos;
			}
			return;
		}
		Vector3 global;
		if (RectTransformUtility.ScreenPointToWorldPointInRectangle (m_DraggingPlane, Input.mousePosition, Camera.main, out global)) 
		{
			m_DraggingPlane.position = global;
		}
	}
}
