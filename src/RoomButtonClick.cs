/*
 * Subscribes the attached Button's click to run MyFunction and then MyOtherFunction, both empty;
 * without a Button on the object it does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
public class RoomButtonClick : MonoBehaviour {
		private Button MyButton;
		// Use this for initialization
		void Start () {
				MyButton = transform.GetComponent<Button>();
				if(!MyButton)
						return;
				MyButton.onClick.AddListener(()=>
				                             {
						MyFunction();
						MyOtherFunction();
				} );
		}
		 public void OnPointerClick() {
				print("Click");
		 }
		 
		 void MyFunction(){
		 }
		 
		 void MyOtherFunction(){
		 }
}
