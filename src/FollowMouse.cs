using UnityEngine;

public class FollowMouse : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		transform.position = Camera.main.ScreenToWorldPoint (Input.mousePosition);

		// This shifts the object 0.8 left and 0.4 up from the cursor. Subtracting z also puts it
		// at z = 0.
		transform.position = transform.position - new Vector3 (.8f, -.4f, transform.position.z);

		// The upper clamp bound is the current y, so this only keeps local y from going below
		// -2.5.
		transform.localPosition = new Vector3 (transform.localPosition.x, Mathf.Clamp (transform.localPosition.y, -2.5f, transform.localPosition.y), transform.localPosition.z);
	
	}
}
