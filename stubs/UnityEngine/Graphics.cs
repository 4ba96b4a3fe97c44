// Stand-in for the Unity engine's graphics, camera, animation and sound: nothing renders or plays;
// each class keeps what the game's scripts set, so the host can read it. Not Unity's code.

namespace UnityEngine {
	public class Texture2D : Object {
		Color[] pixels;
		public int width { get; private set; }
		public int height { get; private set; }

		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		// Outside the texture the coordinates wrap, as the default wrap mode Repeat does.
		int Index (int x, int y) {
			return ((y % height + height) % height) * width + (x % width + width) % width;
		}

		public void SetPixel (int x, int y, Color color) { pixels [Index (x, y)] = color; }
		public Color GetPixel (int x, int y) { return pixels [Index (x, y)]; }
		public void Apply () { }

		/// <summary>
		/// Copies the source area of the screen, blank since nothing renders, to (destX, destY).
		/// </summary>
		public void ReadPixels (Rect source, int destX, int destY) {
			for (int y = 0; y < (int)source.height && destY + y < height; y++)
				for (int x = 0; x < (int)source.width && destX + x < width; x++)
					SetPixel (destX + x, destY + y, new Color (0, 0, 0, 1));
		}
	}

	public class Sprite : Object {
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { texture = texture, rect = rect };
		}
	}

	/// <summary>
	/// An orthographic camera, as the game's scenes use.
	/// </summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5, farClipPlane = 1000;

		public static Camera main {
			get {
				GameObject g = Engine.scene.Find (o => o.tag == "MainCamera" && o.activeInHierarchy);
				return g == null ? null : g.GetComponent<Camera> ();
			}
		}

		/// <summary>
		/// The world point at screen point (x, y), z units in front of the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 p) {
			float h = orthographicSize, w = h * Screen.width / Screen.height;
			return transform.rotation * new Vector3 ((p.x / Screen.width * 2 - 1) * w, (p.y / Screen.height * 2 - 1) * h, p.z) + transform.position;
		}
	}

	public static class RectTransformUtility {
		/// <summary>
		/// Goes through the camera to the rectangle's depth; without a camera the screen point is
		/// the world point.
		/// </summary>
		public static bool ScreenPointToWorldPointInRectangle (RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint) {
			worldPoint = cam == null ? screenPoint : cam.ScreenToWorldPoint (new Vector3 (screenPoint.x, screenPoint.y, rect.position.z - cam.transform.position.z));
			return true;
		}
	}

	public class Canvas : Behaviour {
		public Camera worldCamera;
	}

	public class CanvasGroup : Behaviour {
		public bool blocksRaycasts = true;
	}

	public class SpriteRenderer : Behaviour {
		public Sprite sprite;
	}

	/// <summary>
	/// Remembers the state it was last told to play.
	/// </summary>
	public class Animator : Behaviour {
		public float speed = 1;
		public string state { get; private set; }

		public void Play (string stateName) { state = stateName; }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class AudioClip : Object {
	}

	public class RuntimeAnimatorController : Object {
	}
}
