/*
 * At Start, shows unlockNum, then sends the parent UnLock or DisBuyB by comparing
 * MainMenu.GetXingNum() with it.
 */
using UnityEngine;

public class Lock : MonoBehaviour {
	[SerializeField]UISlider suoSlider;
	[SerializeField]UILabel unL;
	public int unlockNum = 100;
	
	void Start () {
		unL.text = unlockNum.ToString();
		Check();
	}
	
	void Check(){
		int xn = MainMenu.GetXingNum();
		if(xn>unlockNum-1){
			Send(true);
		}else {
			Send(false);
			// The float cast avoids integer division: 40 of 100 gives 0.4.
			suoSlider.sliderValue = (float)xn/unlockNum;
		}
	}
	
	void Send(bool isOn){
		if(isOn) {
			transform.parent.gameObject.SendMessage("UnLock");
		}else {
			transform.parent.gameObject.SendMessage("DisBuyB");
		}
	}
}
