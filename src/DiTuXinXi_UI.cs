/*
 * Hides a panel and restyles its five offer sprites and five buy buttons from the shared Player
 * state. It uses the same flag tests as the other close handlers, but the gold_29 override here
 * needs one more flag.
 */
using UnityEngine;

public class DiTuXinXi_UI : MonoBehaviour {
    public UIPanel panel;
    public UISprite gold_1; public UISprite gold_2; public UISprite gold_3; public UISprite gold_4; public UISprite gold_29;

    public UIButton gold_b1; public UIButton gold_b2; public UIButton gold_b3; public UIButton gold_b4; public UIButton gold_b29;

    public UISprite button;

    /// <summary>
    /// The sprites are set in two passes. The base pass uses "_1" names only when isshow is exactly
    /// "false". A second pass can then re-suffix gold_29 alone.
    /// </summary>
    public void OnClose()
    {
        // Moving the panel to y = 12000 keeps its GameObject active, only out of view. The close
        // button sprite is hidden by scaling it to zero.
        panel.transform.localPosition = new Vector3(0, 12000, 0);
        button.transform.localScale = new Vector3(0, 0, 0);
        Player p = Player.GetInstance();
        if (p.isshow == "false")
        {
            gold_1.spriteName = "qian_1_1"; gold_2.spriteName = "qian_2_1"; gold_3.spriteName = "qian_3_1"; gold_4.spriteName = "qian_4_1";
            gold_29.spriteName = "libao_29_1";
        }
        else
        {
            gold_1.spriteName = "qian_1"; gold_2.spriteName = "qian_2"; gold_3.spriteName = "qian_3"; gold_4.spriteName = "qian_4";
            gold_29.spriteName = "libao_29";
        }

        // Both flags must be exactly "true" for this to apply. If isshow is "true" but
        // isButtomSprite is anything else, gold_29 keeps the plain "libao_29" name set above.
        if (p.isshow == "true" && p.isButtomSprite == "true")
        {
            gold_29.spriteName = "libao_29_1";
        }
        // All five buttons get the same sprite. Only the exact strings "1" and "0" are matched;
        // any other value falls to the last branch.
        if (p.isBuy == "1")
        {
            gold_b1.normalSprite = "libao_goumai"; gold_b2.normalSprite = "libao_goumai"; gold_b3.normalSprite = "libao_goumai";
            gold_b4.normalSprite = "libao_goumai"; gold_b29.normalSprite = "libao_goumai";
        }
        else if (p.isBuy == "0")
        {
            gold_b1.normalSprite = "lingquanniuAYX"; gold_b2.normalSprite = "lingquanniuAYX"; gold_b3.normalSprite = "lingquanniuAYX";
            gold_b4.normalSprite = "lingquanniuAYX"; gold_b29.normalSprite = "lingquanniuAYX";
        }
        else
        {
            gold_b1.normalSprite = "lijiqianggou"; gold_b2.normalSprite = "lijiqianggou"; gold_b3.normalSprite = "lijiqianggou";
            gold_b4.normalSprite = "lijiqianggou"; gold_b29.normalSprite = "lijiqianggou";
        }
    }
}
