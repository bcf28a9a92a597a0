/*
 * Grants fixed counts for items 1 and 2 plus gold, records the claim on the Player singleton, then
 * refreshes three labels from the player's updated values.
 */
using UnityEngine;

public class BaoYueLQ : MonoBehaviour {

    public UIPanel panel;
    public UILabel _danqi;
    public UILabel _daodan;
    public UILabel gold;
    
	public void Onlq()
	{
		// Hides the panel by moving it far off-screen rather than deactivating it.
		panel.transform.localPosition = new Vector3( 0f ,-14000f , 0f);
		
		Player player = Player.GetInstance();
		
		player.SetItemNum(1,15);
        player.SetItemNum(2,15);
		player.AddGold(168888);
		player.SetBaoyueLQ(true);
		gold.text = player._gold.ToString();
		
        int daodanNum=player._Missile;
        _daodan.text = daodanNum.ToString();
        int danqiNum=player._Nitrogen;
        _danqi.text = danqiNum.ToString();
	}
}
