/*
 * Drives a row of up to six markers, b1 to b6. SetBloodNum places the first markers along x.
 * SetBlood and ResetBlood turn each marker on or off by sending it a SetBlood message through
 * Unity's SendMessage. The values sent are offN (0) and onN (1), which matches the 1-versus-other
 * switch of Blood.SetBlood. Layout and fill state are independent: SetBloodNum never hides markers
 * and SetBlood never moves them.
 */
using UnityEngine;

public class BloodBar : MonoBehaviour {
	
	[SerializeField]private GameObject b1;
	[SerializeField]private GameObject b2;
	[SerializeField]private GameObject b3;
	[SerializeField]private GameObject b4;
	[SerializeField]private GameObject b5;
	[SerializeField]private GameObject b6;
	
	/// <summary>
	/// Never assigned, so it keeps the int default 0, the value that switches a marker off.
	/// </summary>
	private int offN;
	private int bloodNum = 3;
	private int onN =1;
	
	void Start () 
	{
	}
	
	/// <summary>
	/// Positions the first bn markers 80 units apart starting at local x 0, so bn 3 gives 0, 80 and
	/// 160. Markers beyond bn keep their positions, and values outside 1 to 6 change nothing but
	/// bloodNum.
	/// </summary>
	void  SetBloodNum (int bn  ){
		bloodNum = bn;
		switch(bn){
		case 1:
			b1.transform.localPosition = new Vector3(000f,0f,000);
			break;
		case 2:
			b1.transform.localPosition = new Vector3(000f,0f,000);
			b2.transform.localPosition = new Vector3(80f,0f,000);
			break;
		case 3:
			b1.transform.localPosition = new Vector3(000f,0f,000);
			b2.transform.localPosition = new Vector3(80f,0f,000);
			b3.transform.localPosition = new Vector3(160f,0f,000);
			break;
		case 4:
			b1.transform.localPosition = new Vector3(000f,0f,000);
			b2.transform.localPosition = new Vector3(80f,0f,000);
			b3.transform.localPosition = new Vector3(160f,0f,000);
			b4.transform.localPosition = new Vector3(240f,0f,000);
			break;
		case 5:
			b1.transform.localPosition = new Vector3(000f,0f,000);
			b2.transform.localPosition = new Vector3(80f,0f,000);
			b3.transform.localPosition = new Vector3(160f,0f,000);
			b4.transform.localPosition = new Vector3(240f,0f,000);
			b5.transform.localPosition = new Vector3(320f,0f,000);
			break;
		case 6:
			b1.transform.localPosition = new Vector3(000f,0f,000);
			b2.transform.localPosition = new Vector3(80f,0f,000);
			b3.transform.localPosition = new Vector3(160f,0f,000);
			b4.transform.localPosition = new Vector3(240f,0f,000);
			b5.transform.localPosition = new Vector3(320f,0f,000);
			b6.transform.localPosition = new Vector3(400f,0f,000);
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Turns the first bn markers on and the rest off, so bn 2 lights b1 and b2 only; bn outside 0
	/// to 6 sends nothing.
	/// </summary>
	void  SetBlood (int bn  ){
		switch(bn){
		case 0:
			b1.SendMessage("SetBlood",offN);
			b2.SendMessage("SetBlood",offN);
			b3.SendMessage("SetBlood",offN);
			b4.SendMessage("SetBlood",offN);
			b5.SendMessage("SetBlood",offN);
			b6.SendMessage("SetBlood",offN);
			break;
		case 1:
			b1.SendMessage("SetBlood",onN);
			b2.SendMessage("SetBlood",offN);
			b3.SendMessage("SetBlood",offN);
			b4.SendMessage("SetBlood",offN);
			b5.SendMessage("SetBlood",offN);
			b6.SendMessage("SetBlood",offN);
			break;
		case 2:
			b1.SendMessage("SetBlood",onN);
			b2.SendMessage("SetBlood",onN);
			b3.SendMessage("SetBlood",offN);
			b4.SendMessage("SetBlood",offN);
			b5.SendMessage("SetBlood",offN);
			b6.SendMessage("SetBlood",offN);
			break;
		case 3:
			b1.SendMessage("SetBlood",onN);
			b2.SendMessage("SetBlood",onN);
			b3.SendMessage("SetBlood",onN);
			b4.SendMessage("SetBlood",offN);
			b5.SendMessage("SetBlood",offN);
			b6.SendMessage("SetBlood",offN);
			break;
		case 4:
			b1.SendMessage("SetBlood",onN);
			b2.SendMessage("SetBlood",onN);
			b3.SendMessage("SetBlood",onN);
			b4.SendMessage("SetBlood",onN);
			b5.SendMessage("SetBlood",offN);
			b6.SendMessage("SetBlood",offN);
			break;
		case 5:
			b1.SendMessage("SetBlood",onN);
			b2.SendMessage("SetBlood",onN);
			b3.SendMessage("SetBlood",onN);
			b4.SendMessage("SetBlood",onN);
			b5.SendMessage("SetBlood",onN);
			b6.SendMessage("SetBlood",offN);
			break;
		case 6:
			b1.SendMessage("SetBlood",onN);
			b2.SendMessage("SetBlood",onN);
			b3.SendMessage("SetBlood",onN);
			b4.SendMessage("SetBlood",onN);
			b5.SendMessage("SetBlood",onN);
			b6.SendMessage("SetBlood",onN);
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Turns all six markers on; the parameter n is not read.
	/// </summary>
	void  ResetBlood (int n  ){
		b1.SendMessage("SetBlood",onN);
		b2.SendMessage("SetBlood",onN);
		b3.SendMessage("SetBlood",onN);
		b4.SendMessage("SetBlood",onN);
		b5.SendMessage("SetBlood",onN);
		b6.SendMessage("SetBlood",onN);
	}
}
