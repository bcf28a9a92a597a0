/*
 * When ChangeAlpha runs while Player.isshow is the string "true", a coroutine waits 0.3 seconds
 * and then sets the UISprite alpha of every buttom object to Player.ziFeiScale.
 */
using UnityEngine;
using System.Collections;

public class ButtomAlpha : MonoBehaviour {
	public GameObject[] buttom;
	private Player player;
	// Use this for initialization
	void Start () {
		player =Player.GetInstance();
		if(player ==null){
			player =Player.GetInstance();
		}
	}
	
	public void ChangeAlpha(){
		if(player.isshow == "true"){
			StartCoroutine(IeAlpha());
		}
	}
	
	IEnumerator IeAlpha(){
		yield return new WaitForSeconds(0.3f);
		for(int i = 0;i < buttom.Length;i++){
			buttom[i].GetComponent<UISprite>().alpha = player.ziFeiScale;
		}
	}
}
