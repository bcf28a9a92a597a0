using UnityEngine;
public class InitGuanKa : MonoBehaviour {

	public UISprite Button_kaishi = null;
	public UISprite Button_libao = null;
	public UISprite _huadongtiao = null;
	// Use this for initialization
	void Start () {
		// Only screens at least 1920 pixels wide get shifted; narrower screens keep the layout
		// from the scene.
		if(Screen.width >= 1920)
		{
			Vector2 bk;
			// Local x and y are read and written back, so each widget moves 100 within its parent.
			bk.x =Button_kaishi.transform.localPosition.x;
			bk.y =Button_kaishi.transform.localPosition.y-100;
			Button_kaishi.transform.localPosition =new Vector2(bk.x, bk.y);
			
			Vector2 bl;
			bl.x =Button_libao.transform.localPosition.x;
			bl.y =Button_libao.transform.localPosition.y-100;
			Button_libao.transform.localPosition =new Vector2(bl.x, bl.y);
			
			Vector2 hd;
			hd.x =_huadongtiao.transform.localPosition.x+100;
			hd.y =_huadongtiao.transform.localPosition.y;
			_huadongtiao.transform.localPosition =new Vector2(hd.x, hd.y);
			
		}
	}
}
