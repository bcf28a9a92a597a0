/*
 * Hides a shop panel and restyles its qian and gift sprites and nine buy buttons from the shared
 * Player state. It also resets Player.LB_num to 1. Depending on isshow, the second gold_29 sprite
 * is hidden or shown by its scale. Close with OnClose.
 */
using UnityEngine;

public class Garage_UI : MonoBehaviour {
    public UIPanel panel;
    public UISprite gold_1; public UISprite gold_2; public UISprite gold_3; public UISprite gold_4;   
    
    public UISprite gold_29; public UISprite gold_29_2; 
    
    public UISprite libao_29_1; public UISprite libao_29_2;
    public UISprite libao_10;        

    public UIButton gold_b1; public UIButton gold_b2; public UIButton gold_b3; public UIButton gold_b4;  

    public UIButton gold_b29; public UIButton gold_b29_2; public UIButton libao_b10; public UIButton libao_b29_1;  
    public UIButton libao_b29_2; 

    public UISprite button;

    /// <summary>
    /// The steps run in a fixed order. The panel is hidden and LB_num is reset first. The base
    /// sprites are then set from isshow == "false", and "true" re-suffixes the gift sprites. The
    /// buttons are set from isBuy last.
    /// </summary>
    public void OnClose()
    {
        panel.transform.localPosition = new Vector3(0, 12000, 0);
        button.transform.localScale = new Vector3(0,0,0);
        Player p = Player.GetInstance();
        // LB_num is reset to 1 on every close, whatever the flags.
        Player.GetInstance().LB_num = 1;
        if (p.isshow == "false")
        {
            gold_1.spriteName = "qian_1_1"; gold_2.spriteName = "qian_2_1"; gold_3.spriteName = "qian_3_1"; gold_4.spriteName = "qian_4_1";
            gold_29.spriteName = "libao_29_1";
            // gold_29_2 is hidden by scaling it to zero only when isshow is "false". The else
            // branch restores scale 1, and the "true" override does not touch it, so it stays
            // visible then.
            gold_29_2.transform.localScale = new Vector3(0, 0, 0);
            // libao_29_1 is null-checked in every branch, so the panel may leave it unassigned.
            // libao_29_2 and libao_10 are used without a check, so they must be assigned.
            if (libao_29_1 != null)
            {
                libao_29_1.spriteName = "libao_29_1" ;
                
            }
            libao_29_2.spriteName = "libao_29_1"; 
            libao_10.spriteName = "libao_10_1";
        }
        else
        {
            gold_1.spriteName = "qian_1"; gold_2.spriteName = "qian_2"; gold_3.spriteName = "qian_3"; gold_4.spriteName = "qian_4";
            gold_29.spriteName = "libao_29";
            gold_29_2.transform.localScale = new Vector3(1, 1, 1); 
            if (libao_29_1 != null)
            {
                libao_29_1.spriteName = "libao_29" ;
                
            }
            libao_29_2.spriteName = "libao_29"; 
            libao_10.spriteName = "libao_10";
        }
        // The result for "true": qian sprites plain, gold_29, both libao_29 sprites and libao_10
        // set to "_1", and gold_29_2 at scale 1. Only isshow values other than "true" and "false"
        // leave the gift sprites plain.
        if (p.isshow == "true")
        {
            gold_29.spriteName = "libao_29_1";
            if (libao_29_1 != null)
            {
                libao_29_1.spriteName = "libao_29_1" ;
               
            }
            libao_29_2.spriteName = "libao_29_1"; 
            libao_10.spriteName = "libao_10_1";
        }

        // All nine buttons share one sprite per isBuy case. This includes libao_b29_1, which,
        // unlike its sprite, is used without a null check.
        if (p.isBuy == "1")
        {
            gold_b1.normalSprite = "libao_goumai"; gold_b2.normalSprite = "libao_goumai"; gold_b3.normalSprite = "libao_goumai"; gold_b4.normalSprite = "libao_goumai"; gold_b29.normalSprite = "libao_goumai";
            gold_b29_2.normalSprite = "libao_goumai"; libao_b10.normalSprite = "libao_goumai"; libao_b29_1.normalSprite = "libao_goumai";
            libao_b29_2.normalSprite = "libao_goumai";
        }
        else if (p.isBuy == "0")
        {
            gold_b1.normalSprite = "lingquanniuAYX"; gold_b2.normalSprite = "lingquanniuAYX"; gold_b3.normalSprite = "lingquanniuAYX";
            gold_b4.normalSprite = "lingquanniuAYX"; gold_b29.normalSprite = "lingquanniuAYX";
            gold_b29_2.normalSprite = "lingquanniuAYX"; libao_b10.normalSprite = "lingquanniuAYX"; libao_b29_1.normalSprite = "lingquanniuAYX";
            libao_b29_2.normalSprite = "lingquanniuAYX";
        }
        else
        {
            gold_b1.normalSprite = "lijiqianggou"; gold_b2.normalSprite = "lijiqianggou"; gold_b3.normalSprite = "lijiqianggou";
            gold_b4.normalSprite = "lijiqianggou"; gold_b29.normalSprite = "lijiqianggou";
            gold_b29_2.normalSprite = "lijiqianggou"; libao_b10.normalSprite = "lijiqianggou"; libao_b29_1.normalSprite = "lijiqianggou";
            libao_b29_2.normalSprite = "lijiqianggou";
        }
    }
}
