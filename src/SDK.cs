using UnityEngine;
using TalkingData;
public class SDK : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (gameObject);
	}
}
