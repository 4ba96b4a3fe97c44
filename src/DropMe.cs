/*
 * Handles drops of items dragged with DragMe or DragMeSolo, choosing a branch by the scene index
 * from Application.loadedLevel. Each branch reads the drag script's static go, and most branches
 * set that scene's pop-up flag before opening menus, pop-ups or effects for the item. In scene 4
 * the drop target is a kitten. ProgressRecord marks the item in ManagerScript.progress, and an
 * item new to that kitten raises its mySelf count.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

public class DropMe : MonoBehaviour, IDropHandler, IEventSystemHandler
{
    public GameObject diaper;
    public GameObject ToyMenu;
    public GameObject cream;
    public GameObject DragableFeeder;
    public GameObject FoodMenu;
    public GameObject RibbonMenu;
    public GameObject wComb;
    public GameObject CombBB;
    public GameObject walkman;
    public GameObject gel;
    public GameObject nailPopUp;
    public GameObject InjectionFill;
    public GameObject BGMusic;


    /// <summary>
    /// The kitten this drop target belongs to. It is handed to spawned pop-ups and stored as
    /// ManagerScript.iDKitten.
    /// </summary>
    public Transform idSelf;
    public LevelFiveManager lfm;
    public RuntimeAnimatorController selfSprite;
    private Color normalColor;
    public Color highlightColor = Color.yellow;


    #region Mouse Methods

    public void OnDrop(PointerEventData data)
    {
        // Scene 6 reads DragMeSolo.go, not DragMe.go, and sets no pop-up flag.
        if (Application.loadedLevel == 6)
        {
            if (JuiceMakerDropMe.isFilled && DragMeSolo.go.name == "Glass")
            {
                // Clearing isFilled after sipping means a second glass drop does nothing until the
                // juicer is filled again.
                GameObject.Find("JuicerBase").GetComponent<JuiceMakerDropMe>().Sipping();
                JuiceMakerDropMe.isFilled = false;
            }
            return;
        }
        if (Application.loadedLevel == 5)
        {
            // The flag is set before the target check below, so it stays true even when an item is
            // dropped on the wrong target.
            LevelFiveManager.isPopUp = true;
            switch (DragMe.go.name)
            {
                case "Shoes":
                    {
                        // Shoes is ignored on the target named "top", and Scarf and Glass on
                        // "bot". For example, Scarf dropped on "top" calls ActiveManagerCat(1).
                        if(this.gameObject.name == "top")
                            return;
                        lfm.ActiveManagerCat(0);
                        break;
                    }
                case "Scarf":
                    {
                        if (this.gameObject.name == "bot")
                            return;
                        lfm.ActiveManagerCat(1);
                        break;
                    }
                case "Glass":
                    {
                        if (this.gameObject.name == "bot")
                            return;
                        lfm.ActiveManagerCat(2);
                        break;
                    }
                default: break;
            }
            return;
        }
        if (Application.loadedLevel == 3)
        {
            // Set for every drop in scene 3, including items with no branch below.
            SceneManager.isPopUp = true;
            if (DragMe.go.name == "CCream")
            {
                gel.gameObject.SetActive(true);
                gel.transform.GetComponent<GelScript>().GetStart();
            }
            if (DragMe.go.name == "NailCutter")
            {
                AudioHandler.ado.PlayerA(13, false);
                nailPopUp.SetActive(true);
            }
            // A filled syringe opens nothing here.
            if (DragMe.go.name == "Syrenge" && !InjectionScript.isFilled)
            {
                InjectionFill.SetActive(true);
            }
            return;
        }
        
        if(Application.loadedLevel == 2)
        {
            ManagerSceneKittenCare.isPopUp = true;
            // Both menus are hidden first, so only the one matching the dropped item is open. The
            // wComb, CombBB and walkman objects are only ever shown here.
            FoodMenu.SetActive(false);
            RibbonMenu.SetActive(false);
            if (DragMe.go.name == "Plate")
            {
                FoodMenu.SetActive(true);
            }
            if (DragMe.go.name == "Ribbon")
            {
                RibbonMenu.SetActive(true);
            }
            if (DragMe.go.name == "wComb")
            {
                wComb.SetActive(true);
            }
            if (DragMe.go.name == "CombB")
            {
                CombBB.SetActive(true);
            }
            if (DragMe.go.name == "Walkman")
            {
                walkman.SetActive(true);
                BGMusic.SetActive(false);
                // Background music comes back 30 seconds later through ReActive.
                Invoke("ReActive",30);
            }
            return;
        }



        //Manager Script
        if (Application.loadedLevel == 4)
        {
        ManagerScript.whilePopUp = true;
        // Hidden on every drop, then reopened only when the item is ToyBasket.
        ToyMenu.SetActive(false);
        if (DragMe.go.name == "Diaper")
        {
            AudioHandler.ado.PlayerA(14);
            // Spawned at the main camera's position plus 2 on world z, and told which kitten it
            // belongs to.
            GameObject go = (GameObject)Instantiate(diaper, Camera.main.transform.position + new Vector3(0f, 0f, 2f), Quaternion.identity);
            go.GetComponent<DiaperScript>().iD = this.idSelf;

            // Only an item new to this kitten adds to mySelf, so IncrementComp runs once, when the
            // fourth item is done.
            bool isNew = ProgressRecord(0);
            if (isNew)
            {
                idSelf.GetComponent<KittenAnimation>().mySelf+=1;
                if (idSelf.GetComponent<KittenAnimation>().mySelf >= 4)
                {
                    KittenAnimation.IncrementComp();
                }
            }
            }
        if (DragMe.go.name == "ToyBasket")
        {
            bool isNew = ProgressRecord(1);
            AudioHandler.ado.PlayerA(14);
            // ManagerScript.ToyDisplay later uses this kitten to set the sprite of its "Toy"
            // child.
            ManagerScript.iDKitten = this.idSelf;
            ToyMenu.SetActive(true);
            if (isNew)
            {
                idSelf.GetComponent<KittenAnimation>().mySelf+=1;
                if (idSelf.GetComponent<KittenAnimation>().mySelf >= 4)
                {
                    KittenAnimation.IncrementComp();
                }
            }
            }
        if (DragMe.go.name == "Cream")
        {
            bool isNew = ProgressRecord(2);
            AudioHandler.ado.PlayerA(13);
            if (isNew)
            {
                idSelf.GetComponent<KittenAnimation>().mySelf++;
                if (idSelf.GetComponent<KittenAnimation>().mySelf >= 4)
                {
                    KittenAnimation.IncrementComp();
                }
            }
                GameObject go = (GameObject)Instantiate(cream, Camera.main.transform.position + new Vector3(0f, 0f, 2f), Quaternion.identity);
            // The pop-up's canvas renders through the main camera.
            go.transform.Find("Canvas").GetComponent<Canvas>().worldCamera = Camera.main;
            go.GetComponent<PopUpCream>().iD = this.idSelf;
            go.GetComponent<PopUpCream>().Animate();
        }
        if (DragMe.go.name == "MilkPack2")
        {
            bool isNew = ProgressRecord(3);
            if (isNew)
            {
                idSelf.GetComponent<KittenAnimation>().mySelf++;
                if (idSelf.GetComponent<KittenAnimation>().mySelf >= 4)
                {
                    KittenAnimation.IncrementComp();
                }
            }
                // Shows the kitten's feeding indicator for three seconds.
                idSelf.GetComponent<KittenAnimation>().activateFeed();
            // Clearing this lets MilkPack fill the feeder again on the next hover.
            MilkPack.isFilled = false;
            // The feeder is hidden a tenth of a second after the drop.
            Invoke("DeActive", .1f);
        }
    }
    }

    /// <summary>
    /// Invoked 30 seconds after a Walkman drop.
    /// </summary>
    void ReActive()
    {
        BGMusic.SetActive(true);
    }

    /// <summary>
    /// Marks item ii done for the kitten named K1 to K4, false when it was done already; any other
    /// name records nothing and gives true.
    /// </summary>
    bool ProgressRecord(int ii)
    {
        // The target name picks the row and ii picks the column. For example, Cream (ii = 2) on
        // "K2" sets progress[1, 2]; a second Cream drop there returns false.
        switch (this.gameObject.name)

        {
            case "K1":
                {
                    if (ManagerScript.progress[0, ii]) return false;
                    ManagerScript.progress[0, ii] = true;
                    break;
                }
            case "K2":
                {
                    if (ManagerScript.progress[1, ii]) return false;
                    ManagerScript.progress[1, ii] = true;
                    break;
                }
            case "K3":
                {
                    if (ManagerScript.progress[2, ii]) return false;
                    ManagerScript.progress[2, ii] = true;
                    break;
                }
            case "K4":
                {
                    if (ManagerScript.progress[3, ii]) return false;
                    ManagerScript.progress[3, ii] = true;
                    break;
                }
            default: break;
        }
        return true;
    }
    /// <summary>
    /// Invoked by name after a MilkPack2 drop.
    /// </summary>
    public void DeActive()
    {
        DragableFeeder.SetActive(false);
    }
    #endregion
}
