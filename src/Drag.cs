/*
 * Lets the player drag an object with the mouse and, on release, puts it back where the drag began
 * unless the object is named "Pipe". The start position and a pressed flag are kept in the shared
 * GameManager, and each phase raises its matching event after the object has moved.
 */
using System;
using UnityEngine;

[RequireComponent (typeof (BoxCollider))]
public class Drag : MonoBehaviour 
{

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	private Vector3 screenPoint;
	private Vector3 offset;

	void OnMouseDown()
	{
		// The start position is stored in the shared singleton, not in this component, so only one
		// drag start is remembered across all Drag objects at a time.
		GameManager.Instance.is_old_position = gameObject.transform.position;
		GameManager.Instance.MousePresed = true;
		offset = gameObject.transform.position - 
			Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
		Cursor.visible = true;

		if (ActionDownEvent != null)
		{
			ActionDownEvent.Invoke();
		}
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent.Invoke();
		}
	}

	void OnMouseUp()
	{

		if (gameObject.name != "Pipe") {
			gameObject.transform.position = GameManager.Instance.is_old_position;
		}
		GameManager.Instance.MousePresed = false;

		Cursor.visible = true;

		if (ActionUpEvent != null)
		{
			ActionUpEvent.Invoke();
		}
	}
}
