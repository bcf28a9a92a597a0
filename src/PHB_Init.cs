/*
 * Fills a seven-row leaderboard and one player row from the Player singleton when the scene
 * starts. It also sets a sprite hidden by scale, a button sprite and a count label. Start reads
 * Player fields directly, so the calls that change them, SetPHB_Time and JiSuanMingCi, run before
 * the labels that show their results. formatLongToTimeStr turns a float of seconds into a
 * minutes:seconds:hundredths string for every time label.
 */
using UnityEngine;

public class PHB_Init : MonoBehaviour {
	public UILabel PHB_name1;
	public UILabel PHB_name2;
	public UILabel PHB_name3;
	public UILabel PHB_name4;
	public UILabel PHB_name5;
	public UILabel PHB_name6;
	public UILabel PHB_name7;
	
	public UILabel PHB_Time1;
	public UILabel PHB_Time2;
	public UILabel PHB_Time3;
	public UILabel PHB_Time4;
	public UILabel PHB_Time5;
	public UILabel PHB_Time6;
	public UILabel PHB_Time7;

	public UILabel player_name;
	public UILabel player_paiming;
	public UILabel player_time;

	public UISprite sprite1;
	public UIButton button1;

	public UILabel mianfei_num;
	
	// Use this for initialization
	void Start () {
		Player player = Player.GetInstance ();
		player.SetPHB_Time (player.PHB_Num);

		Player play = Player.GetInstance();
		// Compared as strings, so only the exact text "false" hides sprite1; a zero scale hides it
		// without disabling it.
		if (player.isshow == "false") {
			sprite1.transform.localScale = new Vector3(0f,0f,0f);
		}
		if(player.isBuy == "1")
		{
			button1.normalSprite = "libao_goumai";
		}
		else
		{
			button1.normalSprite = "lingquanniuAYX";
		}
		mianfei_num.text = player.Lottery_num.ToString ();
		PHB_name1.text = play.PHB_name_1;
		PHB_name2.text = play.PHB_name_2;
		PHB_name3.text = play.PHB_name_3;
		PHB_name4.text = play.PHB_name_4;
		PHB_name5.text = play.PHB_name_5;
		PHB_name6.text = play.PHB_name_6;
		PHB_name7.text = play.PHB_name_7;

		PHB_Time1.text = formatLongToTimeStr (play.PHB_Time_1);
		PHB_Time2.text = formatLongToTimeStr (play.PHB_Time_2);
		PHB_Time3.text = formatLongToTimeStr (play.PHB_Time_3);
		PHB_Time4.text = formatLongToTimeStr (play.PHB_Time_4);
		PHB_Time5.text = formatLongToTimeStr (play.PHB_Time_5);
		PHB_Time6.text = formatLongToTimeStr (play.PHB_Time_6);
		PHB_Time7.text = formatLongToTimeStr (play.PHB_Time_7);

		player_name.text = play.player_name;

		// Both values being zero is treated as no entry, and the rank, time and name labels each
		// get a single space instead.
		if (play.player_phb_MingCi == 0 && play.player_phb_time == 0) {
			player_paiming.text = " ";
			player_time.text = " ";
			player_name.text = " ";
		} else {
			// Called before player_phb_MingCi is read, so the label shows the rank as this call
			// leaves it.
			play.JiSuanMingCi();
			player_paiming.text = play.player_phb_MingCi.ToString();
			player_time.text = formatLongToTimeStr(play.player_phb_time);
			player_name.text = play.player_name;
		}
	}

	/// <summary>
	/// Example: 75.5 gives minutes "01" and seconds "15", and 15.5*1000 = 15500, %1000 = 500, "500"
	/// cut to "50", so the result is "01:15:50".
	/// </summary>
	private string formatLongToTimeStr(float time) {
		int minute = 0;
		int second = 0;
		int milliSecond = 0;
		string minuteStr;
		string secondStr;
		string milliSecondStr;
		string hanhaoStr;

		minute = (int)(time / 60);
		minuteStr = minute.ToString();
		int minuteNum = int.Parse (minuteStr);
		if (minuteNum < 10) {
			minuteStr = "0" + minuteStr;
		}
		second = (int)(time % 60);
		secondStr = second.ToString();
		int secondNum = int.Parse (secondStr);
		if (secondNum < 10) {
			secondStr = "0" + secondStr;
		}
		
		milliSecond = ((int)(time % 60*1000)) % 1000;   //取十位和百位
		milliSecondStr = milliSecond.ToString("000");
		hanhaoStr = milliSecondStr.Substring(0, 2);	

		return  minuteStr + ":" + secondStr + ":" + hanhaoStr;
	}
}
