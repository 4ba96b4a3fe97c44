using UnityEngine;

public class RoomKitCont : MonoBehaviour {
		Animator anim;
		void Start () {
				anim = transform.GetComponent<Animator>();
				// Needs an Animator on the same object with a state named exactly "K1 C".
				anim.Play ("K1 C");
		}
		// Update is called once per frame
		void Update () {
	
		}
}
