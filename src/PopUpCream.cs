/*
 * A cream pop-up that shows one bar at a time, chosen by i, which Stain raises as stains are
 * cleared. It hides itself once ManagerScript.whilePopUp is false.
 */
using UnityEngine;

public class PopUpCream : MonoBehaviour 
{
	public GameObject[] bars;
	public int i = 0;
	public RuntimeAnimatorController[] controller;
	public Transform iD;
	public Animator kit;

	// Use this for initialization
	void Start () 
	{
		kit = transform.Find ("K1").GetComponent<Animator> ();	
	}
	
	// Update is called once per frame
	void Update () 
	{

        if (!ManagerScript.whilePopUp)
            this.gameObject.SetActive(false);
        ActiveManager(i, bars);
	}
	/// <summary>
	/// For example, with ii = 1 and three bars, only bars[1] is shown. An ii past the end hides
	/// every bar.
	/// </summary>
	public void ActiveManager(int ii, GameObject[] go)
	{
		for (int a = 0; a < go.Length; a++)
		{
			if (a != ii)
			{
				go [a].SetActive (false);
			} 
			else
			{
				go[a].SetActive (true);
			}
		}
	}
	public void Animate()
	{
		kit.Play ("K1 C");
	}
}
