using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	/// <summary>
	/// The stars saved with DataBinding under "XingNum"; 0 before any are saved.
	/// </summary>
	public static int GetXingNum(){
		return DataBinding.GetInt("XingNum");
	}
}
