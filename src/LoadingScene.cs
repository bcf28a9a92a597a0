/*
 * Frees unused assets, then loads a scene in the background. It loads "1000" when the player's
 * found flag is false, and otherwise the id from Guanka_ID. Activation of the loaded scene is held
 * until two seconds after the load starts.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour
{
	public GameObject progressBar;	
	protected UISlider slider;
	protected string _sceneID;
	protected AsyncOperation async;
	
	void Start()
	{
        Resources.UnloadUnusedAssets();
		
		if (progressBar == null) {
			Debug.LogError("progressBar is null");
			return;
		}
		
		slider = progressBar.GetComponent<UISlider>();
		
		Player _player = Player.GetInstance();
		if(!_player._found){
			
			Debug.Log(_player._found);
			
			OnLoadingScene("1000");
		}else{
			
			Debug.Log(_player._found);
			
			OnLoadingScene(_player.Guanka_ID());
			
			Player.GetInstance()._Music.Stop();

		}
		
	}
	
	public void OnLoadingScene( string sceneID_)
	{
		
		_sceneID = sceneID_;
		
		StartCoroutine(LoadScene());
		
	}
	
	IEnumerator LoadScene()
	{
		
		yield return new WaitForEndOfFrame();
		
		async = Application.LoadLevelAsync(_sceneID);
		
		// While this is false the current scene stays shown, and load progress stops at 0.9.
		async.allowSceneActivation=false;
		
		yield return new WaitForSeconds(2f);
		
		async.allowSceneActivation=true;
		
		yield return async;
		
		
		
	}
}
