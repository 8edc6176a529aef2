using UnityEngine;

namespace TorlaRa {
	public interface IinAppPurchaseEvents {
		
		/// <summary>
		/// Implementers receive the SKU string of the item that was bought.
		/// </summary>
		void PurchaseSuccessful (string SKU);

	}

}
