/*
 * Fills the mode-select screen once on Start. It sets the button and coin sprites from the
 * player's isBuy and isshow flags, then fills the name, honor and gold labels. It also shows a
 * star total summed over the first 25 level records. That total removes mode covers by scaling
 * them to zero at thresholds 3, 6 and 75.
 */
using UnityEngine;

public class XuanZheMoShiInit : MonoBehaviour {

    //信誉等级和金币显示
    public UILabel name;
    public UILabel gold;
    public UILabel xing_num;
    //关卡模式遮挡物
    //累计3星解锁
    public UISprite moshizhegai2;
    //累计6星解锁
    public UISprite moshizhegai3;
    //累计75星解锁
    public UISprite moshizhegai4;
    //解锁按钮
    public UIButton gold1;
    public UIButton gold2;
    public UIButton gold3;
    public UIButton gold4;
    public UISprite sprite1;
    public UISprite sprite2;
    public UISprite sprite3;
    public UISprite sprite4;
    //金币荣誉
    public UILabel rongyu;

    void Start () {
        InitUI();
    }




    /// <summary>
    /// initialize the UI
    /// </summary>
    private void InitUI()
    {
        Player p = Player.GetInstance();
        // 更新解锁按钮状态
        if (p.isBuy == "1")
        {
            gold1.normalSprite = "libao_goumai";
            gold2.normalSprite = "libao_goumai";
            gold3.normalSprite = "libao_goumai";
            gold4.normalSprite = "libao_goumai";
        }
        else
        {
            gold1.normalSprite = "lingquanniuAYX";
            gold2.normalSprite = "lingquanniuAYX";
            gold3.normalSprite = "lingquanniuAYX";
            gold4.normalSprite = "lingquanniuAYX";
        }


        // Only the exact string "false" swaps these four sprites; any other value keeps the
        // sprites already set in the scene.
        if (p.isshow == "false")
        {
            sprite1.spriteName = "qian_1_1";
            sprite2.spriteName = "qian_2_1";
            sprite3.spriteName = "qian_3_1";
            sprite4.spriteName = "qian_4_1";
        }


        // 计算信誉
        int num = 0;
        // Sums guanka_level over entries 0 to 24, so player_guanka must hold at least 25 entries
        // or the indexing throws.
        for (int i = 0; i < 25; i++)
        {
            num += p.player_guanka[i].guanka_level;
        }

        xing_num.text = num.ToString();
        // 设置姓名
        name.text = p.player_name;
        rongyu.text = p.rongyu_number.ToString();
        gold.text = p._gold.ToString();

        // The thresholds are cumulative: a total of 7 hides covers 2 and 3 but keeps cover 4, and
        // the repeated scale calls in later branches change nothing.
        if (num >= 3)
        {
            moshizhegai2.transform.localScale = new Vector3(0, 0, 0);
        }

        if (num >= 6)
        {
            moshizhegai2.transform.localScale = new Vector3(0, 0, 0);
            moshizhegai3.transform.localScale = new Vector3(0, 0, 0);
        }

        if (num >= 75)
        {
            moshizhegai2.transform.localScale = new Vector3(0, 0, 0);
            moshizhegai3.transform.localScale = new Vector3(0, 0, 0);
            moshizhegai4.transform.localScale = new Vector3(0, 0, 0);
        }
    }
}
