/*
 * Drives a kitten's animator, its hover enlargement and a feeding indicator. mySelf counts the
 * items finished on this kitten, and IncrementComp adds to the level's
 * ManagerScript.completionDone.
 */
using UnityEngine;

public class KittenAnimation : MonoBehaviour 
{
	Animator anim;
	public bool DP = false;
	bool oneTime = false;
	public GameObject feedShow;
    Vector3 scaleOri;
    public float factor = 0.5f;
    public GameObject nosee;
    public int mySelf;
    // Use this for initialization
    void Start () 
	{
		feedShow.SetActive (false);
		anim = gameObject.GetComponent<Animator> ();
        scaleOri = this.transform.localScale;
        dAgain();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Setting DP plays "K1 C" once. After 30 seconds dAgain returns to "K1" and clears DP and
		// oneTime so it can play again.
		if (DP && !oneTime) 
		{
			anim.Play ("K1 C");
			oneTime = true;
			Invoke ("dAgain", 30f);
		}

		feedShow.transform.eulerAngles = new Vector3 (Mathf.PingPong (-15f, 10f), 0, 0f);
	}
    void OnMouseEnter()
    {
        // No hover enlargement while a pop-up is open.
        if(!ManagerScript.whilePopUp)
        this.transform.localScale = scaleOri + new Vector3 (factor, factor, factor);
    }
    void OnMouseExit()
    {
        // Resets to the scale saved in Start, even when the enlargement was skipped.
        this.transform.localScale = scaleOri;
    }
	//Diaper Change function
	public void DpClean()
	{
		anim.Play ("K1 C");

	}
	public void dAgain()
	{
		anim.Play ("K1");
		DP = false;
		oneTime = false;

	}
	void dddd()
	{
		feedShow.SetActive (false);
	}

	public void activateFeed()
	{
		feedShow.SetActive (true);
		// dddd hides the indicator three seconds later.
		Invoke ("dddd", 3f);
	}

    public void DeactivateNose()
    {
        nosee.SetActive(false);
    }
    public static void IncrementComp()
    {
        ManagerScript.completionDone++;
        print(string.Empty + ManagerScript.completionDone);
    }
}
