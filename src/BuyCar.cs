/*
 * Unlocks the car given by player.Id, either through an Android purchase call or at once. When
 * IsCharge is true, OnBuyOneCar calls the current activity's order method with arguments chosen by
 * Id 1002 to 1005, and any other Id does nothing. When IsCharge is false, the car is unlocked
 * directly and the shop widgets are switched: zero scale hides _suo and _goumaiCar, and _OneCar
 * moves to y 10000.
 */
using UnityEngine;

public class BuyCar : MonoBehaviour 
{

	public UISprite _suo;
	public UISprite _xuanzeditu;
	public UISprite _goumaiCar;

	public UIPanel _OneCar;

	public void OnBuyOneCar()
	{
		print ("解锁单个车辆！");
		Player player = Player.GetInstance();
		// This branch makes only the Java call; it neither unlocks the car nor changes the UI.
		if(player.IsCharge)
		{
			if(player.Id == 1002)
			{
				// The using blocks dispose the Java class and activity references once order
				// returns.
				using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
					using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						jo.Call("order","5",1,false,600);
					}
				}
			}
			else if(player.Id == 1003)
			{	
				using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
					using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						jo.Call("order","6",1,false,1200);
					}
				}
			}
			else if(player.Id == 1004)
			{
				using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
					using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						jo.Call("order","7",1,false,1800);
					}
				}
			}
			else if(player.Id == 1005)
			{
				using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
					using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						jo.Call("order","8",1,false,2400);
					}
				}
			}


		}
		else
		{
			player.SetCarBool(player.Id);
			_suo.transform.localScale = new Vector3(0,0,0);
			_xuanzeditu.transform.localScale = new Vector3(1,1,1);
			_goumaiCar.transform.localScale = new Vector3(0,0,0);
			_OneCar.transform.localPosition = new Vector3(0,10000,0);
		}
	}
}
