using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Paints red lines into tex while the pointer is held, sampling the pointer every 0.05 s and
/// applying the texture on each tick to the sprite that wraps it.
/// </summary>
public class ArtBoard : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler,IPointerDownHandler,IPointerUpHandler{

	public RectTransform rt;
	public Image img;
	public Texture2D tex;
	Rect rect;
	PointerEventData ed0,ed1;
	Vector2 lineStart,lineEnd;
	#region IPointerDownHandler implementation
	public void OnPointerDown (PointerEventData eventData)
	{
		ed1 = eventData;
		lineStart = Input.mousePosition;
		// lineStart is set only here, so every line drawn during one press starts at the press point.
		InvokeRepeating ("KeepDrawing", 0, .05f);
	}

	#endregion
	#region IPointerEnterHandler implementation
	public void OnPointerEnter (PointerEventData eventData)
	{
		
	}

	#endregion

	void KeepDrawing(){

		print ("PPPPPPPPP"+Input.mousePosition);
		// The current pointer position is the line end, in the same screen pixels as lineStart.
		lineEnd = Input.mousePosition;
		print ("0\t"+lineStart+"\t\n1"+lineEnd);
		DrawLine (tex, (int)lineStart.x, (int)lineStart.y, (int)lineEnd.x, (int)lineEnd.y, Color.red);
		tex.Apply ();
		if (img.sprite == null || img.sprite.texture != tex)
			img.sprite = Sprite.Create (tex, new Rect (0, 0, tex.width, tex.height), new Vector2 (.5f, .5f));
		Color col = img.color;
		col.a = 1;
		img.color = col;


	}

	#region IPointerUpHandler implementation
	public void OnPointerUp (PointerEventData eventData)
	{
		// SetPixel changes reach the GPU only through Apply. CancelInvoke stops the KeepDrawing
		// ticks.
		tex.Apply ();
		CancelInvoke ();

	}

	#endregion
	#region IPointerExitHandler implementation
	public void OnPointerExit (PointerEventData eventData)
	{
		
	}

	#endregion

	// Use this for initialization
	void Start () {

		// The height is 73% of the screen width, truncated. A width of 1080 gives 788, from 788.4.
		tex = new Texture2D(Screen.width,(int)(Screen.width*.73f));

	}


	
	/// <summary>
	/// Bresenham line. The deltas are doubled so the midpoint test stays in integers. The loop ends
	/// one pixel short of (x1, y1), so the end pixel itself is not set.
	/// </summary>
	void DrawLine(Texture2D tex, int x0, int y0, int x1, int y1, Color col){
		int dy = y1-y0;
		int dx = x1-x0;
		int stepx,stepy;
		
		if (dy < 0) {dy = -dy; stepy = -1;}
		else {stepy = 1;}
		
		if (dx < 0) {dx = -dx; stepx = -1;}
		else {stepx = 1;}
		dy <<= 1;                                                        // dy is now 2*dy
		dx <<= 1;     
		
		float fraction = 0;
		tex.SetPixel(x0, y0, col);
		if (dx > dy) {
			fraction = dy - (dx >> 1);                                      // same as 2*dy - dx
			while (Mathf.Abs(x0 - x1) > 1) {
				if (fraction >= 0) {
					y0 += stepy;
					fraction -= dx;                                       // same as fraction -= 2*dx
				}
				x0 += stepx;
				fraction += dy;                                           // same as fraction += 2*dy
				tex.SetPixel(x0, y0, col);
			}
		} else {
			fraction = dx - (dy >> 1);
			while (Mathf.Abs(y0 - y1) > 1) {
				if (fraction >= 0) {
					x0 += stepx;
					fraction -= dy;
				}
				y0 += stepy;
				fraction += dx;
				tex.SetPixel(x0, y0, col);
			}
		}
	}
}
