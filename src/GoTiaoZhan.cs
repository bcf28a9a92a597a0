/*
 * Starts a challenge race by two routes. Tiaozhan starts at once when pCarlock_six is set;
 * otherwise it spends 300000 gold to unlock car 1006, or, when the gold charge fails, opens a
 * recharge panel or places a native order and posts a signed report. Tiaozhan2 asks
 * SetLotteryMainfei instead. Both routes start the race through Invoke by method name after three
 * seconds, so tiaozhuan and tiaozhuan2 must keep their names.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

public class GoTiaoZhan : MonoBehaviour

{

    public UIPanel fufei;
    public UIPanel tishi_go_game;
    public UILabel gold_l;
    public UIButton sprite;
    public UIPanel chongzhi;
    public UIPanel tc_tishi;
    private string url = "http://payments.example/Api_wf_p_alonepay/getalonepay_x/";


    /// <summary>
    /// Encodes bytes as Base64 text by sizing a char buffer to the encoded length and letting
    /// Convert fill it, padding included.
    /// </summary>
    public string toBase64(byte[] binBuffer)  
  
{  
  
// Four chars per started group of three bytes: 5 bytes give ceil(5/3) = 2 groups, so 8 chars.
int lon = (int)Math.Ceiling((binBuffer.Length / 3d)) * 4;  
  
char[] charBuffer = new char[lon];  
  
Convert.ToBase64CharArray(binBuffer, 0, binBuffer.Length, charBuffer, 0);  
  
string s = new string(charBuffer); 
return s;
  } 
  
 

    /// <summary>
    /// Returns the MD5 digest of the Encoding.Default bytes of input as lowercase hex, two
    /// characters per byte, so always 32 characters.
    /// </summary>
    private static string Md5Hash(string input)
    {



        MD5 md5 = new MD5CryptoServiceProvider();


  
      
        byte[] bs1;
        bs1 = md5.ComputeHash(Encoding.Default.GetBytes(input));






        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < bs1.Length; i++)
            sb.Append(bs1[i].ToString("x2"));

        return sb.ToString();








    }


    /// <summary>
    /// Builds a report from device, app and channel fields, signs it with an MD5 over those fields
    /// plus appkey and key, posts it Base64-encoded, and stores the reply in p.SDK_007. Tiaozhan
    /// starts it as a coroutine, so the caller does not wait for it.
    /// </summary>
    IEnumerator Pose()
	{




        Player p = Player.GetInstance();
        string key = "YOUR_SIGNING_KEY";
        string appkey = "7"; 
        string str;
        string code1 = SystemInfo.deviceUniqueIdentifier;
        string code2 = "71";
        string code3 = "com.jalledex.jisupiaoyi";
        string code4 = "007";
        string code5 = "";
       


		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) 
		{
			
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				
				
				
				
				code5 =jo.Call<string>("getType");
			
				
				
				
				
				
				
			}		

			
		}

        string code6 = "29";
        string code7 = "";

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {

            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                code7 = jo.Call<string>("getChannelId");
            }


        }

        string code8 = "&";
        string code9 = "|";


        // The signed text joins the seven fields with '&', then appends appkey and key straight
        // after the last field with no separator, so reordering any part changes the digest.
        str = code1 + code8 + code2 + code8 + code3 + code8 + code4 + code8 + code5 + code8 + code6 + code8 + code7 + appkey + key;
      string md5 =  Md5Hash(str);


      // The payload repeats the seven fields joined with '|' and adds the digest as an eighth
      // field; key itself is not included.
      string code = code1 + code9 + code2 + code9 + code3 + code9 + code4 + code9 + code5 + code9 + code6 + code9 + code7 +code9+ md5;
      print("code = "+ code);

      byte[] byteArray =  System.Text.Encoding.Default.GetBytes(code);

 string      base64 = toBase64(byteArray);
    

   
      


      WWWForm form = new WWWForm();
      form.AddField("str",base64);
      print("base64 = " + base64);

      WWW getData = new WWW (url,form);


      yield return getData;


		// On error only the message is logged, and p.SDK_007 keeps its previous value.
		if (getData.error != null)
          
		{	

			Debug.Log(getData.error);
           
          }
          else
          {
              Debug.Log(getData.text);
              p.SDK_007 =getData.text;
          }
		

	}
	public void TC(){


        tishi_go_game.transform.localPosition = new Vector3(0f, 0f, 0f);

    }

	public void Tiaozhan(){
		

		Player p =Player.GetInstance();

		if(p.pCarlock_six){

			Invoke("tiaozhuan",3f);
            tishi_go_game.transform.localPosition = new Vector3(0f, 0f, 0f);

           
		}else
		{


            


			
			bool isout = p.UseGold(300000);
			if(isout){
                



				
				p.SetPlayerCarId(1006);
				p.SetCarBool(1006);

               
                Invoke("tiaozhuan", 3f);

                // Hides the prompt by parking it at y 8000 and shows tc_tishi instead for the
                // three-second wait.
                tishi_go_game.transform.localPosition = new Vector3(0f, 8000f, 0f);

                tc_tishi.transform.localPosition = new Vector3(0f, 0f, 0f);
                
            }
			else{

                
                

                tishi_go_game.transform.localPosition = new Vector3(0f, 8000f, 0f);



                // isshow and isBuy are compared as strings, so only the exact text "true" opens
                // the recharge panel.
                if (p.isshow == "true")
                {
                    
                    // The button art follows isBuy: "1" and "0" each pick their own sprite, and
                    // any other value falls through to the third.
                    if (p.isBuy == "1")
                    {
                        sprite.normalSprite = "libao_goumai";



                    }else if (p.isBuy == "0")
                    {

                        sprite.normalSprite = "lingquanniuAYX";

                    }
                    else {

                        sprite.normalSprite = "lijiqianggou";
                    }

                    

                    chongzhi.transform.localPosition = new Vector3(0f, 0f, 0f);

                }else{



                    // The report is started and the native order is placed at once; the order call
                    // does not wait for the report's reply.
                    StartCoroutine(Pose());



                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {



                            jo.Call("order", "007");



                        }
                    }
                }





            }
				
			


		}





	}


	public void Tiaozhan2(){
		

		Player p =Player.GetInstance();
		bool isout = p.SetLotteryMainfei();
		if(isout){
            

			tishi_go_game.transform.localPosition = new Vector3(0f, 0f, 0f);
			Invoke("tiaozhuan2",3f);
		}else{


			fufei.transform.localPosition = new Vector3(0f, 0f, 0f);

		}





	}


	private void tiaozhuan(){
		Player p = Player.GetInstance();
		// Random.Range with int arguments excludes the upper bound, so random is 1 to 5 and the
		// default case is never taken; for example, 3 picks stage "1003".
		int random = UnityEngine.Random.Range (1, 6);
		switch (random) {
		case 1:
			p.player_guankaID = "1001";
			
			break;
		case 2:
			p.player_guankaID = "1002";
			
			break;
		case 3:
			p.player_guankaID = "1003";
			
			break;
		case 4:
			p.player_guankaID = "1004";
			
			break;
		case 5:
			p.player_guankaID = "1005";
			
			break;

		default:
			break;

		}
		// Tzs_and_Phb = 1 marks this random route; tiaozhuan2 writes 2 for its route.
		p.Tzs_and_Phb = 1;
		
		Application.LoadLevel ("LoadingScene");
		
		
	}



	private void tiaozhuan2(){
		Player p = Player.GetInstance();

		p.player_guankaID =p.PHB_GuanKa;
		
		
		p.Tzs_and_Phb = 2;
		
		Application.LoadLevel ("LoadingScene");
		
		
	}

}
