/*
 * Checks a name typed into the rename panel. Empty input keeps the current name. Otherwise the
 * text is tested against rows of a loaded text table, and the name is either rejected with the
 * feifa sprite or saved to Player, after which the panel is moved off screen.
 */
using UnityEngine;

public class BackNames : MonoBehaviour {
	public UIPanel panel;
	public UIInput input;
	public UILabel playername;
	public NetState net_wangluo;
	public NetTime net_time;
	public UIPanel meiwang;
	public UIPanel jiangli;
	public LoadTxt txt;
	public UISprite feifa;
	public UIPanel HuoDong;
	public UIPanel DaoJu;
	public void OnBack() {
		string str = input.value.Trim();
		// Input that is empty after trimming re-saves now_name, so the label still shows
		// player_name.
		if (str == string.Empty) {
			Player.GetInstance().SavePlayerName(Player.GetInstance().now_name);
			playername.text = Player.GetInstance().player_name;
			panel.transform.localPosition = new Vector3 (0, -6000, 0);
		} else {
			// Rows 1 to 2403 of column 1 are checked. Any row that occurs inside the name rejects
			// it; for example, a row "ab" rejects "xaby".
			for (int i = 1; i < 2404; i++) {
				string data = txt.GetDataByRowAndCol(i,1);
					if(str.Contains(data)){
					print(data + " -- " + str);
					feifa.transform.localScale = new Vector3(1,1,1);
					
					// Returning here leaves the panel open with the warning shown, and nothing is
					// saved.
					return;
					}
					
				
				
			}
			Player.GetInstance().SavePlayerName(str);
			playername.text = Player.GetInstance().player_name;
			panel.transform.localPosition = new Vector3 (0, -6000, 0);
		}
		
	}
	
}
