/*
 * Keeps a running count against a total on two NGUI labels.
 */
using UnityEngine;

public class BadCount : MonoBehaviour {
	
	[SerializeField] private UILabel totalL;
	[SerializeField] private UILabel curL;
	
	private int curCount;
	private int totalCount;

	// Use this for initialization
	void Start () {
		curCount = 0;
	}
	
	void  SetActive ( ){
	}
	
	void  SetIcon (int i ){
	}
	
	void  SetTotal (int c  ){
		totalCount = c;
		totalL.text = "/"+c;
	}
	
	void AddCount(){
		curCount++;
		curL.text = curCount+"";
		// True once curCount equals totalCount; with a total of 5, the fifth AddCount switches the
		// color.
		if(curCount>totalCount-1){
			curL.color = new Color(1f,0.09765625f,0.09765625f,1f);
		}
	}
}
