/*
 * Hides the Power object when any collider enters this trigger.
 */
using UnityEngine;

public class PowerCharts : MonoBehaviour {

	public GameObject Power;

	public void OnTriggerEnter()
	{

		Power.SetActive (false);
				
	}
}
