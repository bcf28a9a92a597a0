/*
 * Restyles the offer sprites and buy buttons of a panel from the shared Player state, then hides
 * the panel. Button_Close does all the work in one pass. The sprite names depend on the Player's
 * isshow string. The button sprites depend on its isBuy string.
 */
using UnityEngine;

public class CarIntensify_UI : MonoBehaviour {
    public UIPanel panel;

    public UISprite gold_1; public UISprite gold_2; public UISprite gold_3; public UISprite gold_4;  
    
    public UISprite gold_29; 
    
    public UISprite libao_1; public UISprite libao_2; 

    public UIButton gold_b1; public UIButton gold_b2; public UIButton gold_b3; public UIButton gold_b4;  

    public UIButton libao_b29; public UIButton libao_b1; public UIButton libao_b2; 

    public UISprite button;

    /// <summary>
    /// The panel is hidden by moving it rather than deactivating it. Sprite names are then chosen
    /// in two passes. The first pass splits on isshow == "false". The second pass re-suffixes only
    /// the gift sprites when isshow == "true".
    /// </summary>
    public void Button_Close()
    {
        // Moving the panel 12000 units up keeps its GameObject active but out of view. The button
        // sprite is hidden separately by scaling it to zero.
        panel.transform.localPosition = new Vector3(0, 12000, 0);
        button.transform.localScale = new Vector3(0, 0, 0);

        Player p = Player.GetInstance();
        // With isshow "false", every sprite gets its "_1" name. With "true", the qian sprites keep
        // their plain names, and the block below sets gold_29 and both libao sprites back to "_1".
        // With any other value, including null, every sprite stays plain.
        if (p.isshow == "false")
        {
            gold_1.spriteName = "qian_1_1"; gold_2.spriteName = "qian_2_1"; gold_3.spriteName = "qian_3_1"; gold_4.spriteName = "qian_4_1";
            gold_29.spriteName = "libao_29_1";
            libao_1.spriteName = "libao_10-2_1"; libao_2.spriteName = "libao_10-2_1";
        }
        else
        {
            gold_1.spriteName = "qian_1"; gold_2.spriteName = "qian_2"; gold_3.spriteName = "qian_3"; gold_4.spriteName = "qian_4";
            gold_29.spriteName = "libao_29";
            libao_1.spriteName = "libao_10-2"; libao_2.spriteName = "libao_10-2";
        }
        // This runs after the else branch, so for "true" it overrides the plain gift names just
        // set there. The qian sprites keep their plain names.
        if (p.isshow == "true")
        {
            libao_1.spriteName = "libao_10-2_1"; libao_2.spriteName = "libao_10-2_1";
            gold_29.spriteName = "libao_29_1";
        }
        // The isBuy check is three-way and exact: "1", then "0", then anything else, including
        // null or an empty value. Each branch gives all seven buttons the same normal sprite.
        if (p.isBuy == "1")
        {
            gold_b1.normalSprite = "libao_goumai"; gold_b2.normalSprite = "libao_goumai"; gold_b3.normalSprite = "libao_goumai"; gold_b4.normalSprite = "libao_goumai"; libao_b29.normalSprite = "libao_goumai";
            libao_b1.normalSprite = "libao_goumai"; libao_b2.normalSprite = "libao_goumai";

        }
        else if (p.isBuy == "0")
        {
            gold_b1.normalSprite = "lingquanniuAYX"; gold_b2.normalSprite = "lingquanniuAYX"; gold_b3.normalSprite = "lingquanniuAYX";
            gold_b4.normalSprite = "lingquanniuAYX"; libao_b29.normalSprite = "lingquanniuAYX";
            libao_b1.normalSprite = "lingquanniuAYX"; libao_b2.normalSprite = "lingquanniuAYX";

        }
        else
        {
            gold_b1.normalSprite = "lijiqianggou"; gold_b2.normalSprite = "lijiqianggou"; gold_b3.normalSprite = "lijiqianggou"; gold_b4.normalSprite = "lijiqianggou"; libao_b29.normalSprite = "lijiqianggou";
            libao_b1.normalSprite = "lijiqianggou"; libao_b2.normalSprite = "lijiqianggou";
        }
    }
}
