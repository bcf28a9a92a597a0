/*
 * Button handler that takes a name from Player.GetName, stores it in now_name and shows it in both
 * the label and the input.
 */
using UnityEngine;

public class SJ_NAME : MonoBehaviour
{
    //ui
    public UILabel label;
    public UIInput input;


    /// <summary>
    ///随机按钮调用
    /// </summary>
    public void OnButton()
    {
        Player player = Player.GetInstance();
        player.now_name = player.GetName();

        label.text = player.now_name;
        input.value = player.now_name;   
    }



   

}
