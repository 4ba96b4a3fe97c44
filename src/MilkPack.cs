/*
 * Fills the feeder when the pointer passes over the milk pack. A chain of timed Invoke calls plays
 * the pack and cap animations, then shows the full feeder and its canvas. The static isFilled
 * blocks a new fill until DropMe clears it after the feeder is dropped on a kitten.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class MilkPack : MonoBehaviour , IPointerEnterHandler , IPointerExitHandler
{
    public FeederAnimations fddr;
    public Animator animFed, animPack;
    public GameObject fdCanvas;
    public static bool isFilled;
    bool st;
	// Use this for initialization
	void Start () 
	{
        animFed.Play("New State");
        animPack.Play("New State");
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (isFilled)
            return;
        // Set before the chain starts, so entering again during the animation does nothing.
        isFilled = true;
        animPack.Play("Milk");
        // Milk1 runs after 1.1 s, CapRevers 0.9 s later, CapFill 0.9 s after that and imageSet
        // after 1.55 s more, which is 4.45 s in all.
        Invoke("Milk1", 1.1f);
        CapForward();
        // The feeder canvas stays hidden while a pop-up is open.
        if (ManagerScript.whilePopUp)
            fdCanvas.SetActive(false);
    }

    public void OnPointerExit(PointerEventData eventData) 
	{
        if (isFilled)
            return;
        if (ManagerScript.whilePopUp)
            fdCanvas.SetActive(false);
    }
    public void Milk1()
    {
        animPack.Play("milk2");
        Invoke("CapRevers", 0.9f);
    }

    public void CapRevers() 
	{
        animFed.Play("CapMovementReverse");
        Invoke("CapFill", 0.9f);
    }

    public void CapForward() 
	{
        animFed.Play("CapMovement");
    }

    public void CapFill() 
	{
        animFed.Play("Filling");
        Invoke("imageSet",1.55f);
    }
    public void imageSet() 
	{
        st = true;
        fddr.SetSprite();
        isFilled = true;
        // Shows the feeder canvas now that the fill is complete.
        fdCanvas.SetActive(isFilled);
    }
    public void DeActiveSetter() 
	{
        fdCanvas.SetActive(false);
    }

    public void ResetState() 
	{
        animFed.Play("New State");
    }
}
