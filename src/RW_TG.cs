/*
 * Runs a five-tier RW task card whose tiers unlock from level state in Player.player_guanka. SetUI
 * takes the first tier whose RW_TG_0n flag is false and writes its index to RW_Num. It marks that
 * tier claimable (RW_TG_0n_LQ true, WanCheng and RW_Number shown) only when the guanka_suo flag of
 * entry 5, 10, 15, 20 or 24 is true. RW_TongGuan reads RW_Num and those flags, pays 2000 to 10000
 * gold in steps of 2000, calls the matching SetRWn and reruns SetUI so the next tier appears.
 * Start runs SetUI first so the flags are set before any press.
 */
using UnityEngine;

public class RW_TG : MonoBehaviour {
	public UISprite WanCheng;
	public UISprite TG_sprite;
	public UISprite RW_Number;
	
	public UILabel gold;

	// Use this for initialization
	void Start () {
		SetUI ();
	}
	/// <summary>
	/// Each tier needs its claimable flag true and its done flag false; otherwise the method
	/// returns before the gold label is refreshed.
	/// </summary>
	public void RW_TongGuan()
	{
		Player player = Player.GetInstance ();
		if (player.RW_Num == 1) {
			if(player.RW_TG_01_LQ == false)
			{
				return;
			}
			if(player.RW_TG_01 == true){
				return;
			}
			player.AddGold(2000);
			player.SetRW1();
			SetUI();
		}
		else if (player.RW_Num == 2) {
			if(player.RW_TG_02_LQ == false)
			{
				return;
			}
			if(player.RW_TG_02 == true){
				return;
			}
			player.AddGold(4000);
			player.SetRW2();
			SetUI();
			
		}
		else if (player.RW_Num == 3) {
			if(player.RW_TG_03_LQ == false)
			{
				return;
			}
			if(player.RW_TG_03 == true){
				return;
			}
			player.AddGold(6000);
			player.SetRW3();
			SetUI();
			
		}	
		else if (player.RW_Num == 4) {
			if(player.RW_TG_04_LQ == false)
			{
				return;
			}
			if(player.RW_TG_04 == true){
				return;
			}
			player.AddGold(8000);
			player.SetRW4();
			SetUI();
			
		}
		else if (player.RW_Num == 5) {
			if(player.RW_TG_05_LQ == false)
			{
				return;
			}
			if(player.RW_TG_05 == true){
				return;
			}
			player.AddGold(10000);
			player.SetRW5();
			SetUI();
		}
		// Also reached when RW_Num is outside 1 to 5, in which case the label is refreshed with no
		// gold added.
		gold.text = player._gold.ToString ();
		
	}	
	//设置UI
	private void SetUI(){
		Player player = Player.GetInstance ();
		if (player.RW_TG_01 == false) {
			TG_sprite.spriteName = "renwu_5";
			// player_guanka must hold at least 25 entries, since tier 5 reads index 24; a false
			// guanka_suo hides the markers and blocks the claim.
			if(player.player_guanka[5].guanka_suo == false){
				WanCheng.transform.localScale = new Vector3(0f,0f,0f);
				RW_Number.transform.localScale = new Vector3(0f,0f,0f);
				player.RW_Num = 1;
				player.RW_TG_01_LQ = false;
			}
			else{
				WanCheng.transform.localScale = new Vector3(1f,1f,1f);
				player.RW_Num = 1;
				player.RW_TG_01_LQ = true;
				RW_Number.transform.localScale = new Vector3(1f,1f,1f);
			}
		}
		else if(player.RW_TG_02 == false){
			TG_sprite.spriteName = "renwu_6";
			if(player.player_guanka[10].guanka_suo == false){
				WanCheng.transform.localScale = new Vector3(0f,0f,0f);
				RW_Number.transform.localScale = new Vector3(0f,0f,0f);
				player.RW_Num = 2;
				player.RW_TG_02_LQ = false;
			}
			else{
				WanCheng.transform.localScale = new Vector3(1f,1f,1f);
				RW_Number.transform.localScale = new Vector3(1f,1f,1f);
				player.RW_Num = 2;
				player.RW_TG_02_LQ = true;
			}
		}
		else if(player.RW_TG_03 == false){
			TG_sprite.spriteName = "renwu_7";
			if(player.player_guanka[15].guanka_suo == false){
				WanCheng.transform.localScale = new Vector3(0f,0f,0f);
				RW_Number.transform.localScale = new Vector3(0f,0f,0f);
				player.RW_Num = 3;
				player.RW_TG_03_LQ = false;
			}
			else{
				WanCheng.transform.localScale = new Vector3(1f,1f,1f);
				RW_Number.transform.localScale = new Vector3(1f,1f,1f);
				player.RW_Num = 3;
				player.RW_TG_03_LQ = true;
			}
		}
		else if(player.RW_TG_04 == false){
			TG_sprite.spriteName = "renwu_8";
			if(player.player_guanka[20].guanka_suo == false){
				WanCheng.transform.localScale = new Vector3(0f,0f,0f);
				RW_Number.transform.localScale = new Vector3(0f,0f,0f);
				player.RW_Num = 4;
				player.RW_TG_04_LQ = false;
			}
			else{
				WanCheng.transform.localScale = new Vector3(1f,1f,1f);
				RW_Number.transform.localScale = new Vector3(1f,1f,1f);
				player.RW_Num = 4;
				player.RW_TG_04_LQ = true;
			}
		}
		else if(player.RW_TG_05 == false){
			TG_sprite.spriteName = "renwu_9";
			if(player.player_guanka[24].guanka_suo == false){
				WanCheng.transform.localScale = new Vector3(0f,0f,0f);
				RW_Number.transform.localScale = new Vector3(0f,0f,0f);
				player.RW_Num = 5;
				player.RW_TG_05_LQ = false;
			}
			else{
				WanCheng.transform.localScale = new Vector3(1f,1f,1f);
				RW_Number.transform.localScale = new Vector3(1f,1f,1f);
				player.RW_Num = 5;
				player.RW_TG_05_LQ = true;
			}
		}
		else
		{
			// RW_Num is not written here, and with every RW_TG_0n true any press that matches a
			// tier returns at its done check.
			TG_sprite.spriteName = "renwu_9";
			WanCheng.transform.localScale = new Vector3(1f,1f,1f);
			WanCheng.spriteName = "renwu_ok";
		}
		
	}	
}
