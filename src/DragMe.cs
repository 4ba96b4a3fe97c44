/*
 * Lets a UI image be dragged as a floating copy and shows hints for each scene while it moves.
 * OnBeginDrag clears the scene managers' pop-up flags and stores the dragged object in the static
 * go for DropMe.OnDrop to read. It then builds an icon under the nearest parent Canvas and places
 * the hint pointer by scene index and item name. OnDrag keeps the icon under the pointer through
 * SetDraggedPosition. OnEndDrag clears go and hides the icon, the overlays and the pointer.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class DragMe : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    #region Public variables

    /// <summary>
    /// The object being dragged, shared by every DragMe instance. It is set at drag start and set
    /// back to null at drag end, so DropMe reads it during a drop.
    /// </summary>
    public static GameObject go;
    /// <summary>
    /// Hint arrow that is moved and rotated for each item and scene, then hidden when the drag
    /// ends.
    /// </summary>
    public GameObject aPointer;
    public GameObject ssss;
    public GameObject ultra;

    #endregion
    #region Private variables

    /// <summary>
    /// Created fresh at each drag start and destroyed at drag end. It stays null when the drag
    /// returns early.
    /// </summary>
    private GameObject m_DraggingIcon;
    /// <summary>
    /// The RectTransform whose plane the pointer's screen position is projected onto.
    /// </summary>
    private RectTransform m_DraggingPlane;

    #endregion

    /// <summary>
    /// When true, the projection plane switches to whatever UI element is under the pointer on each
    /// move.
    /// </summary>
    public bool dragOnSurfaces = true;

    #region Event methods

    
    public void OnBeginDrag(PointerEventData eventData)
    {
        // DropMe sets these flags to true when an item is dropped, so a new drag starts with every
        // pop-up flag cleared. A false ManagerScript.whilePopUp also makes an open PopUpCream hide
        // itself in its Update.
        ManagerSceneKittenCare.isPopUp=false;
        ManagerScript.whilePopUp = false;
        SceneManager.isPopUp=false;
        LevelFiveManager.isPopUp = false;
        
        // "US" and "Stesho" only show their overlay and return early, so no dragging icon is made
        // for them.
        go = gameObject;
        if (gameObject.name == "US")
        {
            SceneManager.progress[0] = true;
            ultra.SetActive(true);
            return;
        }
        if (gameObject.name == "Stesho")
        {
            SceneManager.progress[2] = true;
            ssss.SetActive(true);
            aPointer.transform.position = new Vector3(1.75f, 0.37f, 0f);
            aPointer.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 136.4f));
            aPointer.SetActive(true);
            return;
        }
        
        // Locating parent Canvas
        // Without a parent Canvas there is nothing to draw the icon in, so the drag is ignored,
        // but go has already been set.
        var canvas = FindInParents<Canvas>(gameObject);
        if (canvas == null)
            return;

        // Creating new GameObject that acts as the thing being dragged
        m_DraggingIcon = new GameObject("icon");

        // setting the parent
        m_DraggingIcon.transform.SetParent(canvas.transform, false);
        // Later siblings are drawn last, so moving the icon to the end keeps it drawn above the
        // other children of the canvas.
        m_DraggingIcon.transform.SetAsLastSibling();

        var image = m_DraggingIcon.AddComponent<Image>();

        var canvasGroup = m_DraggingIcon.AddComponent<CanvasGroup>();
        // The icon sits right under the pointer. Without this, raycasts would hit the icon instead
        // of the drop target, and DropMe.OnDrop would not fire.
        canvasGroup.blocksRaycasts = false;

        // Setting image values like the sprite
        image.sprite = GetComponent<Image>().sprite;
        image.preserveAspect = true; // not stretch the image

        // Both branches start with this object's own RectTransform. With dragOnSurfaces on,
        // SetDraggedPosition may replace it with the surface under the pointer.
        if (dragOnSurfaces)
            m_DraggingPlane = transform as RectTransform;
        else
            m_DraggingPlane = transform.GetComponent<RectTransform>();
        // Places the icon at the pointer at once rather than waiting for the first OnDrag.
        SetDraggedPosition(eventData);



        //pointer management inside the drag begin function

        if (Application.loadedLevel == 6 && aPointer)
        {
            // In scene 6 no hint pointer is shown, even when one is assigned.
            return;
        }
        // In scene 5 the pointer is placed for Shoes, Scarf or Glass. Any other name leaves it
        // hidden, and the return skips the later scene checks.
        if (Application.loadedLevel == 5 && aPointer)
        {
            switch (gameObject.name)
            {
                case "Shoes":
                    {
                        aPointer.transform.position = new Vector3(-1.35f, -2.57f, 0f);
                        aPointer.transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 111.4f));
                        aPointer.SetActive(true);
                        break;
                    }
                case "Scarf":
                    {
                        aPointer.transform.position = new Vector3(1.05f, 1.73f, 0f);
                        aPointer.transform.rotation = Quaternion.Euler(new Vector3(180f, -180f, -92f));
                        aPointer.SetActive(true);
                        break;
                    }
                case "Glass":
                    {
                        aPointer.transform.position = new Vector3(1.13f, 3.48f, 0f);
                        aPointer.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 111.4f));
                        aPointer.SetActive(true);
                        break;
                    }
                default: break;
            }
            return;
        }
        // This branch has no return, so the scene-2 check below still runs, but it cannot match
        // while scene 3 is loaded.
        if(Application.loadedLevel == 3 && aPointer)
        {
            // go was set to this object above, so this reads the same name as gameObject.name.
            switch (go.gameObject.name)
            {
                case "NailCutter":
                    {
                        aPointer.transform.position = new Vector3(.66f, -.3f, 0f);
                        aPointer.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 136.4f));
                        aPointer.SetActive(true);
                        break;
                    }
                case "Syrenge":
                    {
                        // The syringe hint depends on InjectionScript.isFilled: one spot before
                        // the syringe is filled and another spot after.
                        if (!InjectionScript.isFilled)
                        {
                            aPointer.transform.position = new Vector3(-.12f, -.17f, 0f);
                            aPointer.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 136.4f));
                            aPointer.SetActive(true);
                            break;
                        }
                        else
                        {
                            aPointer.transform.position = new Vector3(1.47f, -2.16f, 0f);
                            aPointer.transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 111.4f));
                            aPointer.SetActive(true);
                            break;
                        }
                    }
                case "CCream":
                    {
                        aPointer.transform.position = new Vector3(1.73f, .16f, 0f);
                        aPointer.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 155.4f));
                        aPointer.SetActive(true);
                        break;
                    }
                default: break;
            }
        }
        // Scene 2 places the pointer for each care item. Walkman and Plate share a position but
        // use different rotations.
        if (Application.loadedLevel == 2 && aPointer)
        {
            switch (gameObject.name)
            {
                case "CombB":
                    {
                        aPointer.transform.position = new Vector3(-.78f, -.26f, 0f);
                        aPointer.transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 111.4f));
                        aPointer.SetActive(true);
                        break;
                    }
                case "Ribbon":
                    {
                        aPointer.transform.position = new Vector3(-1.39f, .7f, 0f);
                        aPointer.transform.rotation = Quaternion.Euler(new Vector3(1.9f, 180f, 74.4f));
                        aPointer.SetActive(true);
                        break;
                    }
                case "wComb":
                    {
                        aPointer.transform.position = new Vector3(1.8f, 1.6f, 0f);
                        aPointer.transform.rotation = Quaternion.Euler(new Vector3(2f, 0f, 80.4f));
                        aPointer.SetActive(true);
                        break;
                    }
                case "Walkman":
                    {
                        aPointer.transform.position = new Vector3(1.07f, .64f, 0f);
                        aPointer.transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 158.4f));
                        aPointer.SetActive(true);
                        break;
                    }
                case "Plate":
                    {
                        aPointer.transform.position = new Vector3(1.07f, .64f, 0f);
                        aPointer.transform.rotation = Quaternion.Euler(new Vector3(720f, 0f, 399.4f));
                        aPointer.SetActive(true);
                        break;
                    }
                default: break;
            }
        }
    }

    public void OnDrag(PointerEventData data)
    {
        // The icon stays null for US, for Stesho and when there is no parent Canvas, and
        // SetDraggedPosition would fail without one.
        if (m_DraggingIcon != null)
            SetDraggedPosition(data);
    }

    private void SetDraggedPosition(PointerEventData data)
    {
        // When dragOnSurfaces is off, the plane chosen at drag start is kept.
        if (dragOnSurfaces && data.pointerEnter != null && data.pointerEnter.transform as RectTransform != null)
            m_DraggingPlane = data.pointerEnter.transform as RectTransform;

        var rt = m_DraggingIcon.GetComponent<RectTransform>();
        Vector3 globalMousePos;
        // The screen point is cast through the press camera onto the plane. If the cast misses,
        // the icon keeps its last position.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(m_DraggingPlane, data.position, data.pressEventCamera, out globalMousePos))
        {
            rt.position = globalMousePos;
            // Copying the plane's rotation makes the icon lie flat on a tilted surface.
            rt.rotation = m_DraggingPlane.rotation;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // The input module sends OnDrop before OnEndDrag, so DropMe has already read go by the
        // time it is cleared here.
        go = null;
        // Each overlay is hidden only when it has been assigned in the scene.
        if (ultra)
            ultra.SetActive(false);
        if (ssss)
            ssss.SetActive(false);
        if (aPointer)
            aPointer.SetActive(false);
        if (m_DraggingIcon != null)
            Destroy(m_DraggingIcon);
    }

    /// <summary>
    /// Looks on the object itself first, then walks up the parent chain. It returns the first T
    /// found, or null when none is found or the input is null.
    /// </summary>
    static public T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        var comp = go.GetComponent<T>();

        if (comp != null)
            return comp;

        Transform t = go.transform.parent;
        while (t != null && comp == null)
        {
            comp = t.gameObject.GetComponent<T>();
            t = t.parent;
        }
        return comp;
    }
    #endregion
}
