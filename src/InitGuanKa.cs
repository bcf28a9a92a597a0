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
			// World position x and y are read but written back as localPosition, so the offset
			// also depends on the parents' transforms.
			bk.x =Button_kaishi.transform.position.x;
			bk.y =Button_kaishi.transform.position.y-100;
			Button_kaishi.transform.localPosition =new Vector2(bk.x, bk.y);
			
			Vector2 bl;
			bl.x =Button_libao.transform.position.x;
			bl.y =Button_libao.transform.position.y-100;
			Button_libao.transform.localPosition =new Vector2(bl.x, bl.y);
			
			Vector2 hd;
			hd.x =_huadongtiao.transform.position.x+100;
			hd.y =_huadongtiao.transform.position.y;
			_huadongtiao.transform.localPosition =new Vector2(hd.x, hd.y);
			
		}
	}
}
