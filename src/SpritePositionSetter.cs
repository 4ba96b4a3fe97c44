using UnityEngine;

public class SpritePositionSetter : MonoBehaviour {
	
	public float x;
	public float y;
	private Camera cam;
	
	// Use this for initialization
	void Start () {
		cam = Camera.main;
		// x and y are fractions of the screen. Values of 0.5 and 0.5 map to the screen centre at
		// the far clip plane.
		transform.position = cam.ScreenToWorldPoint(new Vector3(Screen.width*x,Screen.height*y,cam.farClipPlane));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
