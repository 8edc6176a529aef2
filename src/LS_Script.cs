/*
 * The same single flag as LS2, but the one Trigger1's newcheck1 points at.
 */
using UnityEngine;

public class LS_Script : MonoBehaviour {

	public bool anothercheck;
}
