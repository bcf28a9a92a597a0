/*
 * Runs the three-tier MR task card over shared Player state. SetUI picks the first tier whose MR_n
 * flag is false and writes its index to MR_Num. It then compares RM_MR_Num with 3, 5 or 10 and
 * sets the matching MR_LQ_n flag and the visibility of wancheng and number. MR_Button trusts
 * MR_Num and those flags, so SetUI, run in Start, must come first. A claim pays 1000, 2000 or 3000
 * gold, marks the tier and calls SetUI to move on.
 */
using UnityEngine;

public class RW_MR : MonoBehaviour {
	public UISprite wancheng;
	public UISprite miaosu;
	public UISprite number;
	
	public UILabel gold;

	// Use this for initialization
	void Start () {
		SetUI ();
	}

	public void MR_Button()
	{
		Player player = Player.GetInstance ();
		if (player.MR_Num == 1) {
			if(player.MR_LQ_1 == false)
			{
				return;
			}
			if(player.MR_1 == true){
				return;
			}
			player.AddGold(1000);
			player.SetMR1(1);
			SetUI();
		}
		else if (player.MR_Num == 2) {
			if(player.MR_LQ_2 == false)
			{
				return;
			}
			if(player.MR_2 == true){
				return;
			}
			player.AddGold(2000);
			player.SetMR2(1);
			SetUI();
			
		}
		else if (player.MR_Num == 3) {
			
			if(player.MR_LQ_3 == false)
			{
				return;
			}
			if(player.MR_3 == true){
				return;
			}
			player.AddGold(3000);
			player.SetMR3(1);
			SetUI();
			
		}	
		// Skipped by every early return, so the label updates only after a claim or when MR_Num
		// matches no tier.
		gold.text = player._gold.ToString ();

	}

	//设置UI
	private void SetUI(){
		Player player = Player.GetInstance ();
		// Example: with MR_1 claimed, MR_2 not and RM_MR_Num 4, tier 2 is shown; 4 < 5 hides the
		// markers and MR_LQ_2 stays false.
		if (player.MR_1 == false) {
			miaosu.spriteName = "renwu_2";
			player.MR_Num = 1;
			if(player.RM_MR_Num >= 3){
				wancheng.transform.localScale = new Vector3(1f,1f,1f);
				player.MR_LQ_1 = true;
				number.transform.localScale = new Vector3(1f,1f,1f);
			}
			else{
				wancheng.transform.localScale = new Vector3(0f,0f,0f);
				number.transform.localScale = new Vector3(0f,0f,0f);
				player.MR_LQ_1 = false ;
			}
		}
		else if(player.MR_2 == false){
			miaosu.spriteName = "renwu_3";
			player.MR_Num = 2;
			if(player.RM_MR_Num >= 5){
				wancheng.transform.localScale = new Vector3(1f,1f,1f);
				player.MR_LQ_2 = true;
				number.transform.localScale = new Vector3(1f,1f,1f);
			}
			else{
				wancheng.transform.localScale = new Vector3(0f,0f,0f);
				number.transform.localScale = new Vector3(0f,0f,0f);
				player.MR_LQ_2 = false ;
			}
		}
		else if(player.MR_3 == false){
			miaosu.spriteName = "renwu_4";
			player.MR_Num = 3;
			if(player.RM_MR_Num >= 10){
				wancheng.transform.localScale = new Vector3(1f,1f,1f);
				number.transform.localScale = new Vector3(1f,1f,1f);
				player.MR_LQ_3 = true;
			}
			else{
				wancheng.transform.localScale = new Vector3(0f,0f,0f);
				number.transform.localScale = new Vector3(0f,0f,0f);
				player.MR_LQ_3 = false ;
			}	
		}
		else
		{
			// With all three claimed, MR_Num is not written and number keeps its last scale.
			miaosu.spriteName = "renwu_4";
			wancheng.transform.localScale = new Vector3(1f,1f,1f);
			wancheng.spriteName = "renwu_ok";
		}

	}	
}
