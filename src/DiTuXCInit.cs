/*
 * Fills one screen's widgets from the Player singleton, once, when the component starts. Start
 * calls InitUI, which reads the buy and show flags, the player's name, gold and rongyu_number, the
 * level id player_guankaID, and the two integer codes player_code and player_leixing from
 * Player.GetInstance(). It turns each of these into sprite names, label text or scale changes on
 * widgets assigned in the Inspector. Widgets are hidden by setting their scale to zero, not by
 * deactivating them. Nothing here runs again after Start, so later changes to Player are not shown
 * by this component.
 */
using Exces;
using UnityEngine;
using WakandaDBAccess;


public class DiTuXCInit : MonoBehaviour
{
    /// <summary>
    /// Hides the name property inherited from UnityEngine.Object, so inside this class name means
    /// this label, and name.text sets the label's text, not the GameObject's name.
    /// </summary>
    public UILabel name;
    public UILabel gold;
    public UISprite ditu;
    public UISprite ditu_miaoshu;
    public UISprite miaoshu;
    /// <summary>
    /// Given sprite names of the form letter-digit-index for each level; for example, level 1002_3
    /// gives b-3-1, b-3-2 and b-3-3. On the _5 levels they are scaled to zero instead.
    /// </summary>
    public UISprite mubiao_1;
    public UISprite mubiao_2;
    public UISprite mubiao_3;
    /// <summary>
    /// Changed only on the _5 levels, where they are scaled to zero; no branch in InitUI sets their
    /// scale back to one.
    /// </summary>
    public UISprite xing1;
    public UISprite xing2;
    public UISprite xing3;
    /// <summary>
    /// bianqiang, jishuyouxi and meiyongde are toggled together by scale in every level branch:
    /// bianqiang is always set opposite to the other two.
    /// </summary>
    public UISprite bianqiang;
    public UISprite jishuyouxi;
    public UISprite meiyongde;
    /// <summary>
    /// InitUI always gives these four buttons the same normalSprite, chosen from player.isBuy.
    /// </summary>
    public UIButton gold1;
    public UIButton gold2;
    public UIButton gold3;
    public UIButton gold4;
    /// <summary>
    /// These five keep the sprites set in the scene unless player.isshow is exactly the string
    /// "false".
    /// </summary>
    public UISprite sprite1;
    public UISprite sprite2;
    public UISprite sprite3;
    public UISprite sprite4;
    public UISprite sprite5;
    public UILabel rongyu;
    // Use this for initialization
    void Start()
    {
        // InitUI runs only this once. Every widget it touches must already be assigned, because it
        // dereferences them with no null checks.
        InitUI();
    }
    /// <summary>
    /// Does three independent kinds of work in a fixed order: the flag-driven sprites and buttons,
    /// then the labels, then the per-level widgets, and last the two code-driven sprites. The
    /// sections share no state, so reordering them does not change the result.
    /// </summary>
    void InitUI()
    {
        // The instance is fetched once, and every value below is read from this same object.
        Player player = Player.GetInstance();
        // An exact, case-sensitive string comparison. "true", "False", null or any other value
        // leaves all five sprites unchanged.
        if (player.isshow == "false")
        {
            sprite1.spriteName = "qian_1_1";
            sprite2.spriteName = "qian_2_1";
            sprite3.spriteName = "qian_3_1";
            sprite4.spriteName = "qian_4_1";
            sprite5.spriteName = "libao_29_1";
        }
        // Three-way choice on isBuy: "1" gives libao_goumai, "0" gives lingquanniuAYX, and any
        // other value, null included, falls through to lijiqianggou. Only normalSprite changes, so
        // the buttons' other state sprites stay as configured.
        if (player.isBuy == "1")
        {
            gold1.normalSprite = "libao_goumai";
            gold2.normalSprite = "libao_goumai";
            gold3.normalSprite = "libao_goumai";
            gold4.normalSprite = "libao_goumai";
        }
        else if (player.isBuy == "0")
        {
            gold1.normalSprite = "lingquanniuAYX";
            gold2.normalSprite = "lingquanniuAYX";
            gold3.normalSprite = "lingquanniuAYX";
            gold4.normalSprite = "lingquanniuAYX";
        }
        else
        {
            gold1.normalSprite = "lijiqianggou";
            gold2.normalSprite = "lijiqianggou";
            gold3.normalSprite = "lijiqianggou";
            gold4.normalSprite = "lijiqianggou";
        }
        
        // The three labels are overwritten every time InitUI runs. The two numbers use the default
        // ToString format, so they show no grouping separators.
        name.text = player.player_name;
        gold.text = player._gold.ToString();
        rongyu.text = player.rongyu_number.ToString();
        //设置广告
        if (player.player_guankaID == "1001_1")
        {
            // An exact match against 25 ids, 1001_1 through 1005_5. An id outside this set matches
            // no branch and leaves all nine widgets in this section untouched. The ids ending _1
            // to _4 name the mubiao sprites as letter-digit-index: the letter a to e follows the
            // prefix 1001 to 1005, and the digit is the one after the underscore. So 1001_1 gives
            // a-1-1, a-1-2 and a-1-3.
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.spriteName = "a-1-1";
            mubiao_2.spriteName = "a-1-2";
            mubiao_3.spriteName = "a-1-3";
            
        }
        else if (player.player_guankaID == "1001_2")
        {
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.spriteName = "a-2-1";
            mubiao_2.spriteName = "a-2-2";
            mubiao_3.spriteName = "a-2-3";
           
        }
        else if (player.player_guankaID == "1001_3")
        {
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.spriteName = "a-3-1";
            mubiao_2.spriteName = "a-3-2";
            mubiao_3.spriteName = "a-3-3";
          
        }
        else if (player.player_guankaID == "1001_4")
        {
            // The _4 ids, and every _1 id except 1001_1, hide bianqiang and show jishuyouxi and
            // meiyongde. All other matched ids do the reverse.
            bianqiang.transform.localScale = new Vector3(0, 0, 0);
            jishuyouxi.transform.localScale = new Vector3(1, 1, 1);
            meiyongde.transform.localScale = new Vector3(1, 1, 1);
            mubiao_1.spriteName = "a-4-1";
            mubiao_2.spriteName = "a-4-2";
            mubiao_3.spriteName = "a-4-3";
          
        }
        else if (player.player_guankaID == "1001_5")
        {
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            // The _5 ids set no sprite names. They scale the three mubiao and three xing sprites
            // to zero, and since no other branch restores their scale, these six stay hidden after
            // this call.
            mubiao_1.transform.localScale = new Vector3(0, 0, 0);
            mubiao_2.transform.localScale = new Vector3(0, 0, 0);
            mubiao_3.transform.localScale = new Vector3(0, 0, 0);
            xing1.transform.localScale = new Vector3(0, 0, 0);
            xing2.transform.localScale = new Vector3(0, 0, 0);
            xing3.transform.localScale = new Vector3(0, 0, 0);
        }
        else if (player.player_guankaID == "1002_1")
        {
            // From 1002 onward the _1 id uses the same visibility as the _4 ids, unlike 1001_1,
            // which shows bianqiang.
            bianqiang.transform.localScale = new Vector3(0, 0, 0);
            jishuyouxi.transform.localScale = new Vector3(1, 1, 1);
            meiyongde.transform.localScale = new Vector3(1, 1, 1);
            mubiao_1.spriteName = "b-1-1";
            mubiao_2.spriteName = "b-1-2";
            mubiao_3.spriteName = "b-1-3";
            
        }
        else if (player.player_guankaID == "1002_2")
        {
            // The _2 and _3 ids of every prefix show bianqiang and hide the other two, and differ
            // from each other only in the mubiao names.
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.spriteName = "b-2-1";
            mubiao_2.spriteName = "b-2-2";
            mubiao_3.spriteName = "b-2-3";
          
        }
        else if (player.player_guankaID == "1002_3")
        {
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.spriteName = "b-3-1";
            mubiao_2.spriteName = "b-3-2";
            mubiao_3.spriteName = "b-3-3";
           
        }
        else if (player.player_guankaID == "1002_4")
        {
            bianqiang.transform.localScale = new Vector3(0, 0, 0);
            jishuyouxi.transform.localScale = new Vector3(1, 1, 1);
            meiyongde.transform.localScale = new Vector3(1, 1, 1);
            mubiao_1.spriteName = "b-4-1";
            mubiao_2.spriteName = "b-4-2";
            mubiao_3.spriteName = "b-4-3";
          
        }
        else if (player.player_guankaID == "1002_5")
        {
            // Same hiding as 1001_5: scale only, with the mubiao sprite names left as they were.
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.transform.localScale = new Vector3(0, 0, 0);
            mubiao_2.transform.localScale = new Vector3(0, 0, 0);
            mubiao_3.transform.localScale = new Vector3(0, 0, 0);
            xing1.transform.localScale = new Vector3(0, 0, 0);
            xing2.transform.localScale = new Vector3(0, 0, 0);
            xing3.transform.localScale = new Vector3(0, 0, 0);
        }
        else if (player.player_guankaID == "1003_1")
        {
            bianqiang.transform.localScale = new Vector3(0, 0, 0);
            jishuyouxi.transform.localScale = new Vector3(1, 1, 1);
            meiyongde.transform.localScale = new Vector3(1, 1, 1);
            mubiao_1.spriteName = "c-1-1";
            mubiao_2.spriteName = "c-1-2";
            mubiao_3.spriteName = "c-1-3";
           
        }
        else if (player.player_guankaID == "1003_2")
        {
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.spriteName = "c-2-1";
            mubiao_2.spriteName = "c-2-2";
            mubiao_3.spriteName = "c-2-3";
          
        }
        else if (player.player_guankaID == "1003_3")
        {
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.spriteName = "c-3-1";
            mubiao_2.spriteName = "c-3-2";
            mubiao_3.spriteName = "c-3-3";
           
        }
        else if (player.player_guankaID == "1003_4")
        {
            bianqiang.transform.localScale = new Vector3(0, 0, 0);
            jishuyouxi.transform.localScale = new Vector3(1, 1, 1);
            meiyongde.transform.localScale = new Vector3(1, 1, 1);
            mubiao_1.spriteName = "c-4-1";
            mubiao_2.spriteName = "c-4-2";
            mubiao_3.spriteName = "c-4-3";
           
        }
        else if (player.player_guankaID == "1003_5")
        {
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.transform.localScale = new Vector3(0, 0, 0);
            mubiao_2.transform.localScale = new Vector3(0, 0, 0);
            mubiao_3.transform.localScale = new Vector3(0, 0, 0);
            xing1.transform.localScale = new Vector3(0, 0, 0);
            xing2.transform.localScale = new Vector3(0, 0, 0);
            xing3.transform.localScale = new Vector3(0, 0, 0);
        }
        else if (player.player_guankaID == "1004_1")
        {
            // The 1004 and 1005 prefixes repeat the 1002 and 1003 layout exactly; only the letter
            // in the mubiao names changes, to d and then e.
            bianqiang.transform.localScale = new Vector3(0, 0, 0);
            jishuyouxi.transform.localScale = new Vector3(1, 1, 1);
            meiyongde.transform.localScale = new Vector3(1, 1, 1);
            mubiao_1.spriteName = "d-1-1";
            mubiao_2.spriteName = "d-1-2";
            mubiao_3.spriteName = "d-1-3";
          
        }
        else if (player.player_guankaID == "1004_2")
        {
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.spriteName = "d-2-1";
            mubiao_2.spriteName = "d-2-2";
            mubiao_3.spriteName = "d-2-3";
            
        }
        else if (player.player_guankaID == "1004_3")
        {
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.spriteName = "d-3-1";
            mubiao_2.spriteName = "d-3-2";
            mubiao_3.spriteName = "d-3-3";
           
        }
        else if (player.player_guankaID == "1004_4")
        {
            bianqiang.transform.localScale = new Vector3(0, 0, 0);
            jishuyouxi.transform.localScale = new Vector3(1, 1, 1);
            meiyongde.transform.localScale = new Vector3(1, 1, 1);
            mubiao_1.spriteName = "d-4-1";
            mubiao_2.spriteName = "d-4-2";
            mubiao_3.spriteName = "d-4-3";
           
        }
        else if (player.player_guankaID == "1004_5")
        {
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.transform.localScale = new Vector3(0, 0, 0);
            mubiao_2.transform.localScale = new Vector3(0, 0, 0);
            mubiao_3.transform.localScale = new Vector3(0, 0, 0);
            xing1.transform.localScale = new Vector3(0, 0, 0);
            xing2.transform.localScale = new Vector3(0, 0, 0);
            xing3.transform.localScale = new Vector3(0, 0, 0);
        }
        else if (player.player_guankaID == "1005_1")
        {
            bianqiang.transform.localScale = new Vector3(0, 0, 0);
            jishuyouxi.transform.localScale = new Vector3(1, 1, 1);
            meiyongde.transform.localScale = new Vector3(1, 1, 1);
            mubiao_1.spriteName = "e-1-1";
            mubiao_2.spriteName = "e-1-2";
            mubiao_3.spriteName = "e-1-3";
           
        }
        else if (player.player_guankaID == "1005_2")
        {
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.spriteName = "e-2-1";
            mubiao_2.spriteName = "e-2-2";
            mubiao_3.spriteName = "e-2-3";
          
        }
        else if (player.player_guankaID == "1005_3")
        {
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.spriteName = "e-3-1";
            mubiao_2.spriteName = "e-3-2";
            mubiao_3.spriteName = "e-3-3";
          
        }
        else if (player.player_guankaID == "1005_4")
        {
            bianqiang.transform.localScale = new Vector3(0, 0, 0);
            jishuyouxi.transform.localScale = new Vector3(1, 1, 1);
            meiyongde.transform.localScale = new Vector3(1, 1, 1);
            mubiao_1.spriteName = "e-4-1";
            mubiao_2.spriteName = "e-4-2";
            mubiao_3.spriteName = "e-4-3";
           
        }
        else if (player.player_guankaID == "1005_5")
        {
            bianqiang.transform.localScale = new Vector3(1, 1, 1);
            jishuyouxi.transform.localScale = new Vector3(0, 0, 0);
            meiyongde.transform.localScale = new Vector3(0, 0, 0);
            mubiao_1.transform.localScale = new Vector3(0, 0, 0);
            mubiao_2.transform.localScale = new Vector3(0, 0, 0);
            mubiao_3.transform.localScale = new Vector3(0, 0, 0);
            xing1.transform.localScale = new Vector3(0, 0, 0);
            xing2.transform.localScale = new Vector3(0, 0, 0);
            xing3.transform.localScale = new Vector3(0, 0, 0);
        }

        //搞地图的分支
        switch (player.player_code)
        {
            // For player_code 1 to 5, ditu becomes dajueshi_1_ followed by the code, and
            // ditu_miaoshu gets the same name with _a appended; for example, 3 gives dajueshi_1_3
            // and dajueshi_1_3_a. Any other value has no case, so both sprites keep their current
            // names.
            case 1:
                ditu.spriteName = "dajueshi_1_1";
                ditu_miaoshu.spriteName = "dajueshi_1_1_a";
                break;
            case 2:
                ditu.spriteName = "dajueshi_1_2";
                ditu_miaoshu.spriteName = "dajueshi_1_2_a";
                break;
            case 3:
                ditu.spriteName = "dajueshi_1_3";
                ditu_miaoshu.spriteName = "dajueshi_1_3_a";
                break;
            case 4:
                ditu.spriteName = "dajueshi_1_4";
                ditu_miaoshu.spriteName = "dajueshi_1_4_a";
                break;
            case 5:
                ditu.spriteName = "dajueshi_1_5";
                ditu_miaoshu.spriteName = "dajueshi_1_5_a";
                break;
        }
        //搞描述的
        switch (player.player_leixing)
        {
            // player_leixing from 1 to 5 sets miaoshu to x1 through x5. Other values leave it
            // unchanged. This switch does not depend on player_code or on the level id.
            case 1:
                miaoshu.spriteName = "x1";
                break;
            case 2:
                miaoshu.spriteName = "x2";
                break;
            case 3:
                miaoshu.spriteName = "x3";
                break;
            case 4:
                miaoshu.spriteName = "x4";
                break;
            case 5:
                miaoshu.spriteName = "x5";
                break;
        }
    }
   
}
