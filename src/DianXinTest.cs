/*
 * Calls the Java method "more" on the current Android activity through Unity's UnityPlayer class.
 * The using blocks dispose both Java object references after the call.
 */
using Exces;
using UnityEngine;
using WakandaDBAccess;

public class DianXinTest : MonoBehaviour
{
    
    public void DianXin()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("more");
            }
        }
    }
	
}
