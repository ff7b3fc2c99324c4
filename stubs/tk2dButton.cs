// Stand-in for 2D Toolkit's button (tk2dButton) and its tk2dRuntime.TileMap namespace: the button
// holds the target object, message name and message value that a scene gives it, and sends that
// message, with the value where one is set, when the engine reports a click on it.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	public object messageParameter;

	/// <summary>
	/// The engine's mouse-up on the button is its click; a disabled or inactive button does nothing.
	/// </summary>
	void OnMouseUp ()
	{
		if (enabled && gameObject.activeInHierarchy && targetObject != null) {
			targetObject.SendMessage (messageName, messageParameter);
		}
	}
}

namespace tk2dRuntime.TileMap
{
	/// <summary>
	/// Only so that the namespace exists; nothing in the game uses the tile map.
	/// </summary>
	public static class TileMapNamespace
	{
	}
}
