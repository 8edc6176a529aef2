/*
 * Sets anothercheck on primarytrig's LS2 to true on every physics step that a 2D collider stays in
 * this trigger, and to false on any exit. It logs the other object's name each time. An exit
 * clears the flag even while another collider remains, until that collider's next stay sets it
 * again.
 */
using UnityEngine;

public class newcheck : MonoBehaviour {
	public GameObject primarytrig;

	void Start () {
	
	}
	
	public void OnTriggerStay2D(Collider2D other)
	{
		primarytrig.GetComponent<LS2>().anothercheck=true;
		Debug.Log (other.gameObject.name);	
	}
	
	public void OnTriggerExit2D(Collider2D other)
	{
		primarytrig.GetComponent<LS2>().anothercheck=false;
		Debug.Log (other.gameObject.name);	
		
	}
	
	void Update () {
	
	}
}
