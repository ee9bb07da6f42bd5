/*
 * Lets a 2D object be dragged by mouse or single touch, and snaps it back to where it started when
 * released. On press, objects tagged choco, knife or box pause their tween, play the pick sound,
 * raise their sorting order, enable the scene object named "collider" and show an indicator
 * sprite. While dragging, the object follows the pointer and keeps its grab offset. On release,
 * these steps are undone, and the Down, Move and Up events let other scripts react to each phase.
 */
using UnityEngine;
using ChartboostSDK;

[RequireComponent(typeof (BoxCollider2D))]
public class Drag : MonoBehaviour  {
	/// <summary>
	/// Only its z is read. It keeps its default of 0, so pointer positions are converted to world
	/// space at zero depth from the camera.
	/// </summary>
	private Vector3 screenPoint;                                          
	/// <summary>
	/// Object position minus pointer world position at press time, so the object does not jump to
	/// centre on the pointer.
	/// </summary>
	private Vector3 offset;       
	/// <summary>
	/// Static, so it is one slot shared by every Drag. It holds the press-time position that
	/// OnMouseUp restores.
	/// </summary>
	public static Vector2 setPosOnUP;  
	/// <summary>
	/// Holds a box's sorting order from before the press, so it can be restored on release.
	/// </summary>
	public int order;
	public GameObject Rect1;
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	// Use this for initialization
	void Start () {
		order = 0;
		// One pointer at a time keeps the shared static setPosOnUP tied to a single dragged
		// object.
		Input.multiTouchEnabled = false;
		if (Application.loadedLevel == 3) {
		}
	}

	void OnMouseDown(){
		if (gameObject.CompareTag("choco")) {
			iTween.Pause (gameObject);
			GameObject.Find ("pickSound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Renderer> ().sortingOrder = 10;
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			Collider2D collider = GameObject.Find ("collider").GetComponent<BoxCollider2D> ();
			collider.enabled = true;
			GameObject.Find ("indicat2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		}
		if (gameObject.CompareTag("knife")) {
			iTween.Pause (gameObject);
			GameObject.Find ("pickSound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Renderer> ().sortingOrder = 15;
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			Collider2D collider = GameObject.Find ("collider").GetComponent<BoxCollider2D> ();
			collider.enabled = true;
			GameObject.Find ("indicat1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		}
		if (gameObject.CompareTag("box")) {
			// Read before the order is overwritten with 15 below.
			order = gameObject.GetComponent<Renderer> ().sortingOrder;
			iTween.Pause (gameObject);
			GameObject.Find ("pickSound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Renderer> ().sortingOrder = 15;
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			Collider2D collider = GameObject.Find ("collider").GetComponent<BoxCollider2D> ();
			collider.enabled = true;
			GameObject.Find ("indicat1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		}
		// Example: object at (2,1) and pointer mapping to (1.5,1) gives offset (0.5,0). A later
		// pointer at (3,2) then places the object at (3.5,2).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;
		// Raised after the pickup changes, so handlers see the raised sorting order.
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
	}

	void OnMouseDrag(){
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = curPosition;     
		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}

	}

	void OnMouseUp() {
		Cursor.visible = true;
		// The object always returns to its press position, wherever it was dropped.
		gameObject.transform.position = setPosOnUP;
		if (gameObject.CompareTag ("choco")) {
			iTween.Resume (gameObject);
			// choco and knife get fixed orders (-4 and 12). Only box restores a saved order.
			gameObject.GetComponent<Renderer> ().sortingOrder = -4;
			GameObject.Find ("dropSound").GetComponent<AudioSource> ().Play ();
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			Collider2D collider = GameObject.Find ("collider").GetComponent<BoxCollider2D> ();
			collider.enabled = false;
			GameObject.Find ("indicat2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}
		if (gameObject.CompareTag ("knife")) {
			iTween.Resume (gameObject);
			GameObject.Find ("dropSound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Renderer> ().sortingOrder = 12;
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			Collider2D collider = GameObject.Find ("collider").GetComponent<BoxCollider2D> ();
			collider.enabled = false;
			GameObject.Find ("indicat1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}
		if (gameObject.CompareTag ("box")) {
			iTween.Resume (gameObject);
			gameObject.GetComponent<Renderer> ().sortingOrder = order;
			GameObject.Find ("dropSound").GetComponent<AudioSource> ().Play ();
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			Collider2D collider = GameObject.Find ("collider").GetComponent<BoxCollider2D> ();
			collider.enabled = false;
			GameObject.Find ("indicat1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}
		// Raised after the snap-back, so subscribers read the start position, not the drop point.
		if (ActionUpEvent != null) {
			ActionUpEvent();
		} 
	}
}
