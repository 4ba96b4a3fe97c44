/*
 * A plain drag handler. OnBeginDrag stores the dragged object in the static go, which DropMe reads
 * in scene 6, and builds an icon under the parent Canvas. OnDrag moves the icon with the pointer,
 * and OnEndDrag clears go and destroys the icon. It works like DragMe but has no pop-up flags,
 * overlays or hint pointer.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class DragMeSolo : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    #region Public variables

    /// <summary>
    /// Non-null only between drag start and drag end. DropMe reads it as the item for the juicer
    /// drop.
    /// </summary>
    public static GameObject go;

    #endregion

    /// <summary>
    /// Off by default here, so the icon stays on this object's own plane unless changed in the
    /// Inspector.
    /// </summary>
    public bool dragOnSurfaces = false;

    private GameObject m_DraggingIcon;
    private RectTransform m_DraggingPlane;

    #region Event methods

    public void OnBeginDrag(PointerEventData eventData)
    {
        go = gameObject;

        // Locating parent Canvas
        var canvas = FindInParents<Canvas>(gameObject);
        if (canvas == null)
            return;

        // Creating new GameObject that acts as the thing being dragged
        m_DraggingIcon = new GameObject("icon");

        // setting the parent 
        m_DraggingIcon.transform.SetParent(canvas.transform, false);
        m_DraggingIcon.transform.SetAsLastSibling();

        var image = m_DraggingIcon.AddComponent<Image>();

        var canvasGroup = m_DraggingIcon.AddComponent<CanvasGroup>();
        // Lets raycasts pass through the icon to the drop target below it.
        canvasGroup.blocksRaycasts = false;

        // Setting image values like the sprite
        image.sprite = GetComponent<Image>().sprite;
        image.preserveAspect = true; // not stretch the image

        if (dragOnSurfaces)
            m_DraggingPlane = transform as RectTransform;
        else
            m_DraggingPlane = transform.GetComponent<RectTransform>();
        SetDraggedPosition(eventData);
    }

    public void OnDrag(PointerEventData data)
    {
        if (m_DraggingIcon != null)
            SetDraggedPosition(data);
    }

    private void SetDraggedPosition(PointerEventData data)
    {
        // Only with dragOnSurfaces on does the plane follow the RectTransform under the pointer.
        if (dragOnSurfaces && data.pointerEnter != null && data.pointerEnter.transform as RectTransform != null)
            m_DraggingPlane = data.pointerEnter.transform as RectTransform;

        var rt = m_DraggingIcon.GetComponent<RectTransform>();
        Vector3 globalMousePos;
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(m_DraggingPlane, data.position, data.pressEventCamera, out globalMousePos))
        {
            rt.position = globalMousePos;
            rt.rotation = m_DraggingPlane.rotation;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // OnDrop has already run by now, so clearing go cannot hide the item from DropMe.
        go = null;
        if (m_DraggingIcon != null)
            Destroy(m_DraggingIcon);
    }

    /// <summary>
    /// Returns the first T on the object or on an ancestor, or null.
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
