/*
 * Runs a three-tier XJ task card driven by the summed guanka_level of the first 25 entries of
 * Player.player_guanka. SetUI picks the first tier whose XJ_n flag is false and writes its index
 * to XJ_Num. It then sets XJ_LQ_n and the visibility of WanCheng and RW_Number from the thresholds
 * 25, 50 and 75. RW_XingJi pays 20000, 100000 or 300000 gold for a claimable, unclaimed tier,
 * calls SetXJn and reruns SetUI.
 */
using UnityEngine;

public class RW_XJ : MonoBehaviour {
	public UISprite WanCheng;
	public UISprite TG_sprite;
	public UISprite RW_Number;
	
	public UILabel gold;

	// Use this for initialization
	void Start () {
		SetUI ();
	}
	public void RW_XingJi()
	{
		Player player = Player.GetInstance ();
		if (player.XJ_Num == 1) {
			if(player.XJ_LQ_1 == false)
			{
				return;
			}
			if(player.XJ_1 == true){
				return;
			}
			player.AddGold(20000);
			player.SetXJ1();
			SetUI();
		}
		else if (player.XJ_Num == 2) {
			if(player.XJ_LQ_2 == false)
			{
				return;
			}
			if(player.XJ_2 == true){
				return;
			}
			player.AddGold(100000);
			player.SetXJ2();
			SetUI();
			
		}
		else if (player.XJ_Num == 3) {
			if(player.XJ_LQ_3 == false)
			{
				return;
			}
			if(player.XJ_3 == true){
				return;
			}
			player.AddGold(300000);
			player.SetXJ3();
			SetUI();
			
		}	
		// Not reached when a tier check returns early.
		gold.text = player._gold.ToString ();
		
	}	
	//设置UI
	private void SetUI(){
		Player player = Player.GetInstance ();
		int xingji = 0;
		// Recomputed on each SetUI call, so a claim sees the current levels; for example, 25
		// entries at level 2 sum to 50, enough for tier 2 but not tier 3.
		for (int i = 0; i < 25; i ++){
			xingji += player.player_guanka[i].guanka_level;
		}
		if (player.XJ_1 == false) {
			TG_sprite.spriteName = "renwu_10";
			player.XJ_Num = 1;
			if(xingji >= 25){
				WanCheng.transform.localScale = new Vector3(1f,1f,1f);
				player.XJ_LQ_1 = true;
				RW_Number.transform.localScale = new Vector3(1f,1f,1f);
			}
			else{
				WanCheng.transform.localScale = new Vector3(0f,0f,0f);
				RW_Number.transform.localScale = new Vector3(0f,0f,0f);
				player.XJ_LQ_1 = false;
			}
		}
		else if(player.XJ_2 == false){
			TG_sprite.spriteName = "renwu_11";
			player.XJ_Num = 2;
			if(xingji >= 50){
				WanCheng.transform.localScale = new Vector3(1f,1f,1f);
				RW_Number.transform.localScale = new Vector3(1f,1f,1f);
				player.XJ_LQ_2 = true;
			}
			else{
				WanCheng.transform.localScale = new Vector3(0f,0f,0f);
				RW_Number.transform.localScale = new Vector3(0f,0f,0f);
				player.XJ_LQ_2 = false;
			}
		}
		else if(player.XJ_3 == false){
			TG_sprite.spriteName = "renwu_12";
			player.XJ_Num = 3;
			if(xingji >= 75){
				WanCheng.transform.localScale = new Vector3(1f,1f,1f);
				RW_Number.transform.localScale = new Vector3(1f,1f,1f);
				player.XJ_LQ_3 = true;
			}
			else{
				WanCheng.transform.localScale = new Vector3(0f,0f,0f);
				RW_Number.transform.localScale = new Vector3(0f,0f,0f);
				player.XJ_LQ_3 = false;
			}
		}
		else
		{
			// With all three tiers claimed only WanCheng changes, and XJ_Num is not written.
			TG_sprite.spriteName = "renwu_12";
			WanCheng.transform.localScale = new Vector3(1f,1f,1f);
			WanCheng.spriteName = "renwu_ok";
		}
		
	}	
}
