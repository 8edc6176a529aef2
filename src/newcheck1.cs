/*
 * Sets anothercheck on primarytrig's LS_Script to true on every physics step that a 2D collider
 * stays in this trigger, and to false on any exit, logging the other object's name. One collider
 * leaving clears the flag until a remaining collider's next stay restores it.
 */
using UnityEngine;

public class newcheck1 : MonoBehaviour {
	public GameObject primarytrig;

	void Start () {
	
	}
	
	public void OnTriggerStay2D(Collider2D other)
	{
		primarytrig.GetComponent<LS_Script>().anothercheck=true;
		Debug.Log (other.gameObject.name);	
	}
	
	public void OnTriggerExit2D(Collider2D other)
	{
		primarytrig.GetComponent<LS_Script>().anothercheck=false;
		Debug.Log (other.gameObject.name);	
		
	}
	
	void Update () {
	
	}
}
