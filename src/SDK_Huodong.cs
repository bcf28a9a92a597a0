/*
 * Hides the activity button on start when the player's IsHuodongShow setting equals the string
 * "false".
 */
using UnityEngine;
public class SDK_Huodong : MonoBehaviour {
    //游戏中添加活动按钮GameObject
    public GameObject huodong;
    void Start () {
        //获取播放器本身的外观设置是否显示活动按钮
        if(Player.GetInstance().IsHuodongShow=="false"){
            //如果为否
            huodong.SetActive(false);
        }
    
    }
}
