using UnityEngine;

public class MainManager : MonoBehaviour {
	
	/// <summary>
	/// x: toy type 1 to 32, y: how many are wanted.
	/// </summary>
	public static Vector2[] tarList;
	/// <summary>
	/// The same types as tarList, y: how many are collected.
	/// </summary>
	public static Vector2[] curTarList;
	public static float speed;
	
	[SerializeField]private Vector2[] targets = new Vector2[0];
	[SerializeField]private float runSpeed = 70f;
	
	public int blood = 3;
	public int gold;
	public bool isReverse;
	
	GameObject bloodBar;
	GameObject toyManager;
	
	// Awake runs before any Start, so ToyManager.Start finds the targets and the speed set.
	void Awake () {
		tarList = targets;
		curTarList = new Vector2[targets.Length];
		for (int i = 0; i < targets.Length; i++) {
			curTarList[i] = new Vector2(targets[i].x, 0f);
		}
		speed = runSpeed;
	}
	
	void Start () {
		bloodBar = GameObject.Find("BloodBar");
		toyManager = GameObject.Find("ToyManager");
		bloodBar.SendMessage("SetBloodNum", blood);
		bloodBar.SendMessage("SetBlood", blood);
	}
	
	// HintControl, ToyManager.Switch and the Road triggers all read this position.
	void Update () {
		if (!PublicData.isGameSus) {
			transform.Translate(0f, 0f, speed * Time.deltaTime);
		}
	}
	
	void Hurt () {
		Debug.Log("Hurt");
		if (blood > 0) {
			blood--;
		}
		bloodBar.SendMessage("SetBlood", blood);
		StartCoroutine(Camera.main.gameObject.ShakePo(new Vector3(0.5f, 0.5f, 0f), 0.2f));
	}
	
	//齿轮
	void ChiLun () {
		Debug.Log("ChiLun");
		Hurt();
	}
	
	//油漆
	void Splash () {
		Debug.Log("Splash");
		Hurt();
	}
	
	void AddGold (int g) {
		Debug.Log("AddGold");
		gold += g;
	}
	
	//计时道具: 慢动作3秒
	void HitDaoju (int typ) {
		Debug.Log("HitDaoju");
		Time.timeScale = 0.5f;
		Invoke("EndSlow", 3f);
	}
	
	void EndSlow () {
		Time.timeScale = 1f;
	}
	
	//跳板: rows start again ahead of the runner once it lands
	void Jump () {
		Debug.Log("Jump");
		toyManager.SendMessage("StartSwitch");
		Invoke("Land", 1.5f);
	}
	
	void Land () {
		toyManager.SendMessage("Switch");
	}
	
	//火箭
	void HuoJian () {
		Debug.Log("HuoJian");
		speed = runSpeed * 2f;
		Jump();
		Invoke("EndHuoJian", 3f);
	}
	
	void EndHuoJian () {
		speed = runSpeed;
	}
	
	void Reverse () {
		Debug.Log("Reverse");
		isReverse = true;
	}
	
	void Unreverse () {
		Debug.Log("Unreverse");
		isReverse = false;
	}
}
