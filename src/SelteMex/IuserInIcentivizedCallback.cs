/*
 * Internal contract with one method, incentivizeUsers, usable only inside this assembly.
 */
using UnityEngine;

namespace SelteMex{
	internal interface IuserInIcentivizedCallback  {
		void incentivizeUsers();

	}
}
