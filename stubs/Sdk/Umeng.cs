/*
 * Stand-in for the Umeng analytics SDK (not the SDK itself): each call logs what it is given. PaySource carries the
 * carrier names the game reports, 不知道 (unknown) among them.
 */
using UnityEngine;

namespace Umeng
{
	public class Analytics
	{
		public static void Event(string eventId)
		{
			Debug.Log("Umeng event " + eventId);
		}

		public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
		{
			Debug.Log("Umeng start " + appKey + " channel " + channelId);
		}
	}

	public class GA : Analytics
	{
		public enum PaySource { 移动, 联通, 电信, 不知道 }

		public static void Pay(double cash, PaySource source, string item, int amount, double price)
		{
			Debug.Log("Umeng pay " + cash + " " + source + " item " + item + " x" + amount + " at " + price);
		}
	}
}
