/*
 * Button handler that repeats LQ_Init's due-claim check and opens the reward panel when a claim is
 * due and the network state is not None.
 */
using UnityEngine;

public class LQ_QD : MonoBehaviour {
	

	public NetState net_wangluo;
	public NetTime net_time;
	
	public UIPanel jiangli;

   public void OnQD()
    {

        Player p = Player.GetInstance();

        // Keep this condition in step with LQ_Init.Start, which makes the same decision when the
        // scene starts.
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
