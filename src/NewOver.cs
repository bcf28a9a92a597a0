/*
 * Handles the return-to-hall button at the end of a race. When the player's XS flag is "true", it
 * hides one panel and moves the other into view. Otherwise it loads the Garage scene, updates the
 * player's state and item counts, and sets the time scale back to normal.
 */
using UnityEngine;

public class NewOver : MonoBehaviour 
{
	public UIPanel panel;
	public GameObject panel2;
	
	public void returnHall()
	{
		Player player = Player.GetInstance();
		if(player.XS == "true")
		{
			panel2.transform.localScale = new Vector3(0f,0f,0f);
			panel.transform.localPosition = new Vector3(0f,0f,0f);
		}
		else
		{
			Application.LoadLevel( "Garage" );
			Player.GetInstance().SetXinShouJiaoCheng();
			Player.GetInstance()._Music.Play ();
			Player.GetInstance().XinShouOK();
			Player.GetInstance().SetItemNum(1,5);
			Player.GetInstance().SetItemNum(2,5);
			// Time.timeScale may have been set to 0 elsewhere, for example by No2UI's purchase
			// panel, so it is put back to 1 here.
			Time.timeScale = 1.0f;
		}
	}
}
