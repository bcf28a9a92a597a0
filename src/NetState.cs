/*
 * Maps Unity's internet reachability to NetWorkState: local-area network becomes Wifi, carrier
 * data becomes DataNetwork, and anything else becomes UnReachable.
 */
using UnityEngine;

public class NetState : MonoBehaviour 
{
	public NetWorkState GetState()
	{
		if(Application.internetReachability 	 == NetworkReachability.ReachableViaLocalAreaNetwork)
		{
			return NetWorkState.Wifi;
		}else
			if(Application.internetReachability  == NetworkReachability.ReachableViaCarrierDataNetwork)
		{
			return NetWorkState.DataNetwork;
		}
		return NetWorkState.UnReachable;
	}
}
