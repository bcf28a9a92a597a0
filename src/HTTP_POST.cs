/*
 * On start, asks the current Android activity for its channel id and starts the analytics session
 * with that channel.
 */
using UnityEngine;

public class HTTP_POST : MonoBehaviour
{

   


   

    void Start()
    {


        string channelId = "";

        using(AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
            
            using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){
                
                
                
                
                channelId =jo.Call<string>("getChannelId");
                
                
               
              
                
                
                
            }		
            
            
        }
        
        // Runs only after the channel id has been read, because the session is started with that
        // channel.
        Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", channelId);




    }
    
   

  
   
   
    
}
