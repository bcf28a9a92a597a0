/*
 * Opens the shop panel by tweening it forward, after filling the price label and sprites according
 * to _NovicePackage; closing plays the same tween in reverse.
 */
using UnityEngine;

public class Shop : MonoBehaviour {

    public TweenPosition _pos;
    public UILabel _label;
    public UISprite _biaoti;
    public UISprite _sprite;
    public void OnShopScene()
    {
        Player player = Player.GetInstance();
        // While _NovicePackage is false, the novice offer shows with price text 6; once it is
        // true, the other offer shows with 30.
        if (!player._NovicePackage)
        {
            _label.text = "6";

            _biaoti.spriteName = "xinshou";
            _sprite.spriteName = "xinshoulibao";
        }
        else
        {
            _label.text = "30";

            _biaoti.spriteName = "jisu";
            _sprite.spriteName = "quancheliangjiesuo";

        }
        
        _pos.PlayForward();
    }
	
    public void CloseShopScene()
    {
        _pos.PlayReverse();
    }
}
