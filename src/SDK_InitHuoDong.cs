using UnityEngine;
using TalkingData;
public class SDK_InitHuoDong : MonoBehaviour {
	public GameObject ChouJiang;
	// Use this for initialization
	void Start () {
	
	}
}
