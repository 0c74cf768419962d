using UnityEngine;

/// <summary>
/// The parent of a Lock, which sends it UnLock or DisBuyB.
/// </summary>
public class ShopItem : MonoBehaviour {
	[SerializeField]GameObject suo;
	[SerializeField]GameObject buyB;
	
	void UnLock(){
		NGUITools.SetActive(suo, false);
	}
	
	/// <summary>
	/// With the collider off, the buy button cannot be clicked.
	/// </summary>
	void DisBuyB(){
		buyB.GetComponent<Collider>().enabled = false;
	}
}
