/*
 * Holds game state shared by all scripts in one lazily created instance. Because it is a plain
 * class reached through a static field, its values survive scene loads.
 */
using UnityEngine;


public class GameManager {

	static private GameManager instance;
	static public GameManager Instance{
		get{ 
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;

		}
	}
	private GameManager () {
	}
	public int sequnceNumber=1;
	public int FruitNumber=1;
	public Vector3 is_old_position;

	public bool soapMoveBack;
	public bool showerMoveBack;
	public bool tawlMoveBack;
	public bool cutterMoveBack;
	public bool injectionMoveBack;
	public bool MousePresed;
	public bool soapTime;
	public bool showerTime;
	public bool towelTime;
}
