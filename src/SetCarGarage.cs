/*
 * Button handlers that switch scenes: to the car list, back to the garage, or into a level-select
 * scene chosen by the player's WindowSize.
 */
using UnityEngine;

public class SetCarGarage : MonoBehaviour {

    /// <summary>
    //买车跳转按钮调用
    /// </summary>
    public void OnCarGarage()
    {
        print("跳转查看车辆");
        Application.LoadLevel("CanCarage");
    }

    /// <summary>
    //商城返回按钮调用
    /// </summary>
    public void OnBack()
    {
        Application.LoadLevel("Garage");
    }

    /// <summary>
    /// Goes the game.
    /// </summary>
    public void OnGoGame()
    {
        float pingmu_daxiao = Player.GetInstance().WindowSize;
        // A WindowSize above 1900, such as 1920, loads guankaScene2; 1900 or less, such as 1280,
        // loads guankaScene.
        if (pingmu_daxiao > 1900f)
        {
            Application.LoadLevel("guankaScene2");
        }
        else
        {
            Application.LoadLevel("guankaScene");
        }
    }
}
