/*
 * Prepares the 28-day check-in screen. It resets Gold2 paging and the four QD positions 1800 apart
 * for HuanYe2, marks the claimed days and the next one, and opens the reward panel when a claim is
 * due and the network is up.
 */
using UnityEngine;

public class LQ_Init : MonoBehaviour {
	public UISprite[] di;
	public UISprite[] lq;
   
	public NetState net_wangluo;
	public NetTime net_time;
	
	public UIPanel jiangli;
	
	// Use this for initialization
    private void Start()
    {

        Player p = Player.GetInstance();

        Gold2.list_currentIndex = 0;
        Gold2.list_count = 3;
        Gold2.list_offset = 243;

        p.player_QDPos1 = 0;
        p.player_QDPos2 = 1800;
        p.player_QDPos3 = 3600;
        p.player_QDPos4 = 5400;

        // Once all 28 days are claimed there is no next day's tile to mark.
        if (p.LQ_day != 28)
            di[p.LQ_day].spriteName = "meiri_2";
        // Days 0 to LQ_day-1 are claimed, so both arrays need at least 28 entries; for example,
        // LQ_day 5 shows lq[0] to lq[4] and marks di[5].
        for (int i = 0; i < p.LQ_day; i++)
        {

            lq[i].transform.localScale = new Vector3(1, 1, 1);


        }


        // A claim is due when p.yue differs from p.Getyue, or, within the same month, when p.tian
        // is below p.GetTian. It is never due once all 28 days are claimed.
        if (p.yue != p.Getyue)
        {

            if (p.LQ_day != 28)
            {

                NetWorkState stauts = net_wangluo.GetState();


                if (stauts != NetWorkState.None)
                {
                    jiangli.transform.localPosition = new Vector3(0f, 0f, 0f);

                }


            }

        }
        else if (p.yue == p.Getyue && p.tian < p.GetTian && p.LQ_day != 28)
        {


            NetWorkState stauts = net_wangluo.GetState();


            if (stauts != NetWorkState.None)
            {
                jiangli.transform.localPosition = new Vector3(0f, 0f, 0f);

            }


        }

    }
	

}
