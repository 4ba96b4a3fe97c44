/*
 * Destroys its object 1.5 s after DestryyInvoke is called.
 */
using UnityEngine;

public class SelfDestruct : MonoBehaviour {
	public void DestryyInvoke(float ii){
		Invoke ("gone", 1.5f);
	}
	public void gone(){
		Destroy (this.gameObject);
	}
}
