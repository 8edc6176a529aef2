/*
 * One flag, which the example prints after each stay or leave command.
 */
using UnityEngine;

public class LS2 : MonoBehaviour {

	public bool anothercheck;
}
