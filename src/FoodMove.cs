/*
 * Moves the object toward MoveTo at speed units per second each frame. DeActivate waits 0.8 s,
 * then spawns the particles prefab at MoveTo, asks its SelfDestruct to remove it, and destroys
 * this object.
 */
using UnityEngine;

public class FoodMove : MonoBehaviour {
	public GameObject particles;
	public Transform MoveTo;
	public float timee=.55f,speed=7;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (MoveTo == null) {return;}
		transform.position = Vector3.MoveTowards (transform.position, MoveTo.position, speed * Time.deltaTime);
	}
	public void DeActivate(){
		Invoke ("dd", .8f);
	}

	void dd(){
		GameObject go=Instantiate (particles, MoveTo.transform.position, Quaternion.identity) as GameObject ;
		go.transform.GetComponent<SelfDestruct> ().DestryyInvoke (1);
		Destroy (this.gameObject);

	}

}
