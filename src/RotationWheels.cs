/*
 * Spins the Wheel about its local x axis to match the WheelCollider's rpm, converted to degrees
 * per second, so 30 rpm gives 180.
 */
using UnityEngine;

public class RotationWheels : MonoBehaviour {

	public GameObject Wheel;

	private float RotationSpeed = 5.0f;
	private float CurrentSpeed;
	public WheelCollider col;
	

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		Wheel.transform.Rotate(((col.rpm/60) *360) * Time.deltaTime,0,0);
	}
}
