/*
 * Sets the visibility and transparency of purchase-screen sprites from string flags on the player
 * singleton. Awake calls itself again every 0.02 s until that singleton exists, then copies the
 * alpha scale and runs Init and then ZiFeiInit. ZiFeiInit schedules JinBiLiBaoInit 0.3 s later.
 * All three steps read the shared _player and scale fields, so they must not run before Awake has
 * set them.
 */
using UnityEngine;

public class LiBaoButtomSprite : MonoBehaviour {

	public GameObject[] buttomSprite;
	
	public GameObject[] ziFei;
	
	public GameObject[] close;
	
	public UISprite jinbiLiBao;
	
	public UISprite tishi29;
	
	public UISprite xuanze2;
	
	private Player _player;
	
	/// <summary>
	/// Alpha given to shown sprites; it stays 1 until Awake copies ziFeiScale.
	/// </summary>
	private float scale = 1;
	
	void Awake(){
		
		_player = Player.GetInstance();
		if(_player == null){
			
			Invoke("Awake" , 0.02f);
			
		}else{
			
			scale = _player.ziFeiScale;
			
			Init();
			
			ZiFeiInit();
		}
		
	}
	
	
	void Init (){
		
		bool isButtomSprite = false;
		
		// Worked cases: with isBuy "1" the sprites show only for "true2". With any other isBuy
		// value they show only for "true".
		if(_player.isBuy == "1"){
			
			if(_player.isButtomSprite == "true2"){
				
				isButtomSprite = true;	
			}
			
			if(_player.isButtomSprite == "true"){
				
				
				isButtomSprite = false;
			}
			
		}else if(_player.isBuy == "0"){
			
			
			if(_player.isButtomSprite == "true"){
				
				
				isButtomSprite = true;
			}
			
			
		}else {
			
			if(_player.isButtomSprite == "true"){
				
				isButtomSprite = true;
			}

			
		}
		
		for (int i = 0; i < buttomSprite.Length; i++)
		{
			if(buttomSprite[i] != null){
				
				buttomSprite[i].SetActive( isButtomSprite );
				
				buttomSprite[i].GetComponent<UISprite>().depth = 10000;
			}
			
		}
		
		
	
		
	}
	
	
	void ZiFeiInit (){
		
		if(_player.isshow == "true"){
			
			for (int i = 0; i < ziFei.Length; i++)
			{
				if(ziFei[i] != null){
					ziFei[i].GetComponent<UISprite>().alpha = scale;
				}
				
			}
			
			
			
			for (int i = 0; i < close.Length; i++)
			{
				if(close[i].GetComponent<UISprite>() != null){
					close[i].GetComponent<UISprite>().alpha = scale;
				}
				
				
			}
			
			
		}
		
		// An isshow value other than "true" or "false" leaves every alpha unchanged.
		if(_player.isshow == "false"){
			
			
			for (int i = 0; i < ziFei.Length; i++)
			{
				if(ziFei[i] != null){
					ziFei[i].GetComponent<UISprite>().alpha = 0;
				}
				
			}
		}
		
		Invoke("JinBiLiBaoInit" , 0.3f);
		
	}
	
	void JinBiLiBaoInit (){
		
		
			if(jinbiLiBao != null && tishi29 != null){
				
		
			if(_player.isshow == "true"){
				
				
				
				jinbiLiBao.spriteName = "libao_29_1";
				
				tishi29.GetComponent<UISprite>().alpha = scale;
				
				}
			
			if(_player.isshow == "false"){
				
				tishi29.GetComponent<UISprite>().alpha = 0;
				
				
				}
			
			}
		
		
		
		
		
		// xuanze2 gets the scale alpha only when isshow and isButtomSprite are both "true".
		if(xuanze2 != null){
			
			if(_player.isshow == "true"){
				
				if(_player.isButtomSprite == "true"){
					
					xuanze2.alpha = scale;
					
				}
				
				
			}
			
			
			if(_player.isshow == "false"){
				
				xuanze2.alpha = 0;
				
			}
			
			
		}
		
	}
	
}
