/*
 * Stores string values passed to its one-argument methods on the player singleton. Two of them
 * also toggle a scene object: the first only in MainUI, the second in MainUI or Garage. That
 * object is made active only for the exact string "true".
 */
using UnityEngine;

public class Retard : MonoBehaviour {

    public GameObject gobject;
    public GameObject huodong;


	public void Isretard (string str){

		Player _player = Player.GetInstance();

		_player.isretard = str;
	}
	
	public void Isimei (string str){
		
		Player _player = Player.GetInstance();
		
		_player.imei = str; 
	}
	
	public void Isimsi (string str){
		Player _player = Player.GetInstance();
		
		_player.imsi = str; 

	}

	public void Ismac (string str){
		Player _player = Player.GetInstance();
		
		_player.mac = str; 
		
	}
	
	
	
	public void Ischannelid (string str){
		Player _player = Player.GetInstance();
		
		_player.channelid = str; 
		
	}
	
	public void Isversion (string str){
		Player _player = Player.GetInstance();
		
		_player.version = str; 
		
	}

    public void IsTsshow(string str)
    {
        Player _player = Player.GetInstance();

        _player.ts_kongzhi = str;
        // Outside MainUI the value is still stored, but gobject is left as it is.
        if (Application.loadedLevelName == "MainUI")
        {
            if (str == "true")
            {
                gobject.SetActive(true);
            }
            else
            {
                gobject.SetActive(false);
            }
        }
    }

    public void IsHuodongShow(string str)
    {
        Player _player = Player.GetInstance();

        _player.IsHuodongShow = str;
        // The same scene check guards huodong; in other scenes only the value is stored.
        if (Application.loadedLevelName == "MainUI" || Application.loadedLevelName == "Garage")
        {
            if (str == "true")
            {
                huodong.SetActive(true);
            }
            else
            {
                huodong.SetActive(false);
            }
        }
    }
	
}
