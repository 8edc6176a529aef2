/*
 * Fails the level through the controller's GamePausing component when an object tagged Player
 * enters this trigger.
 */
using UnityEngine;

public class Terrain_Contact : MonoBehaviour {

	public GameObject controller;
	
	
    void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			controller.GetComponent<GamePausing>().levelFailed();
			
		}
	}
}
