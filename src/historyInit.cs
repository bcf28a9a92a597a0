/*
 * Builds a 25-stage selection screen in Unity from the Player singleton's saved state when the
 * scene starts. Start calls initItem and then SuoAndXingInit. Both read Player.GetInstance() and
 * write to widgets assigned in the Inspector; initItem also writes some Player fields and Globe
 * static fields. initItem sets the header labels and button skins from string flags, finds the
 * last stage whose guanka_suo flag is true, picks which of five pages (five stages each) is
 * centred, and slides the five page sprites in steps of 1800. SuoAndXingInit then scales each
 * stage's three star sprites to 1 or 0 from guanka_level, and shows or hides the lock sprites of
 * stages 2 to 25 from guanka_suo.
 */
using UnityEngine;
/// <summary>
/// Holds no data of its own beyond Inspector-assigned widget references. Every field used below
/// must be assigned in the scene, and Player.player_guanka must have at least 25 entries, or Start
/// throws before the screen is complete.
/// </summary>
public class historyInit : MonoBehaviour 
{

	/// <summary>
	/// Fifth button whose normalSprite is switched together with gold1 to gold4 in initItem, so all
	/// five always end up with the same skin name.
	/// </summary>
	public UIButton but10;

	/// <summary>
	/// prefabhui1 to prefabhui5 are five indicators; only the one for the chosen page gets
	/// "map_dian2", and the other four keep their Inspector sprite. ye1 to ye5 are the five page
	/// sprites that initItem moves horizontally.
	/// </summary>
	public UISprite prefabhui1,prefabhui2,prefabhui3,prefabhui4,prefabhui5,ye1,ye2,ye3,ye4,ye5;
	/// <summary>
	/// Filled from plr.player_name and plr._gold in initItem.
	/// </summary>
	public UILabel name,gold;
	/********对应星*************/
	public UISprite xing1_1,xing1_2,xing1_3,xing2_1,xing2_2,xing2_3,xing3_1,xing3_2,xing3_3,xing4_1,xing4_2,
					xing4_3,xing5_1,xing5_2,xing5_3,xing6_1,xing6_2,xing6_3,xing7_1,xing7_2,xing7_3,xing8_1,
					xing8_2,xing8_3;
	/// <summary>
	/// Star sprites, three per stage: xingN_k is the k-th star of stage N, which SuoAndXingInit
	/// reads from player_guanka[N-1].
	/// </summary>
	public UISprite xing9_1,xing9_2,xing9_3,xing10_1,xing10_2,xing10_3,xing11_1,xing11_2,xing11_3,xing12_1,xing12_2,
					xing12_3,xing13_1,xing13_2,xing13_3,xing14_1,xing14_2,xing14_3,xing15_1,xing15_2,xing15_3,xing16_1,
					xing16_2,xing16_3;
	/// <summary>
	/// This group covers stages 17 to 25, so all 25 stages have exactly three stars each.
	/// </summary>
	public UISprite xing17_1,xing17_2,xing17_3,xing18_1,xing18_2,xing18_3,xing19_1,xing19_2,xing19_3,xing20_1,xing20_2,
					xing20_3,xing21_1,xing21_2,xing21_3,xing22_1,xing22_2,xing22_3,xing23_1,xing23_2,xing23_3,xing24_1,
					xing24_2,xing24_3,xing25_1,xing25_2,xing25_3;
	/********对应星*************/
	
	/***********对应锁******************/
	public UISprite guankasuo2,guankasuo3,guankasuo4,guankasuo5,guankasuo6,guankasuo7,
					guankasuo8,guankasuo9,guankasuo10,guankasuo11,guankasuo12,guankasuo13;
	/// <summary>
	/// Lock sprites exist only for stages 2 to 25; stage 1 has no lock field, so SuoAndXingInit
	/// never shows a lock for it.
	/// </summary>
	public UISprite guankasuo14,guankasuo15,guankasuo16,guankasuo17,guankasuo18,guankasuo19,
					guankasuo20,guankasuo21,guankasuo22,guankasuo23,guankasuo24,guankasuo25;
	
	/***********对应锁******************/
	
	public UIButton gold1,gold2,gold3,gold4;//续费按钮
	
	/// <summary>
	/// Keep their Inspector sprite names unless isshow is exactly "false", or sprite5 alone when
	/// isshow and isButtomSprite are both "true".
	/// </summary>
	public UISprite sprite1,sprite2,sprite3,sprite4,sprite5;
	
	/// <summary>
	/// Shows plr.rongyu_number as text.
	/// </summary>
	public UILabel rongyu;
	
	/// <summary>
	/// Switched on or off in initItem from plr.ts_kongzhi, so its active state in the scene is
	/// always overridden on start.
	/// </summary>
	public GameObject Gobject;
	
	/// <summary>
	/// Unity calls this once, before the first frame. The two calls do not depend on each other's
	/// results, but both must run after Player's data has been loaded so the screen reflects saved
	/// progress.
	/// </summary>
	void Start () 
	{
		initItem();
		SuoAndXingInit();
	}
	/// <summary>
	/// Sets labels, button skins and the starting page. The page is derived from the highest stage
	/// index whose guanka_suo is true, and is both applied to the ye sprites and stored in Player
	/// and Globe for other code to read.
	/// </summary>
	void initItem()
	{
		// Stays 0 if no stage has guanka_suo true, so an all-false save still opens on the first
		// page.
		int line = 0;			 //遍历数组的下标
		
		// Same singleton instance as SuoAndXingInit uses; the fields written to it here are seen
		// by any later reader of that instance.
		Player plr=Player.GetInstance();
		
		// Flags on Player are strings compared exactly and case-sensitively: only "true" activates
		// Gobject, and any other value, including null or "True", deactivates it.
		if(plr.ts_kongzhi=="true")
		{
			Gobject.SetActive(true);
		}
		else
		{
			Gobject.SetActive(false);
		}
		
		// Only the exact string "false" swaps all five sprites; a null or other value skips this
		// block.
		if(plr.isshow=="false")
		{
			sprite1.spriteName="qian_1_1";
			sprite2.spriteName="qian_2_1";
			sprite3.spriteName="qian_3_1";
			sprite4.spriteName="qian_4_1";
			sprite5.spriteName="shoufei_2_1";
		}
		
		// Runs after the block above, so with isshow "true" and isButtomSprite "true" only sprite5
		// changes. Every other combination leaves sprite1 to sprite4 at their Inspector names.
		if(plr.isshow=="true"&&plr.isButtomSprite=="true")
		{
			sprite5.spriteName="shoufei_2_1";
		}
		
		//只有当为1时才可以购买
		if(plr.isBuy=="1")
		{  
			// Sets the unpressed sprite of each of the five buttons.
			gold1.normalSprite = "libao_goumai";
			gold2.normalSprite = "libao_goumai";
			gold3.normalSprite = "libao_goumai";
			gold4.normalSprite = "libao_goumai";
			but10.normalSprite = "libao_goumai";
		}
		//只有当为0时才可以领取
		else if(plr.isBuy=="0")
		{
			gold1.normalSprite = "lingquanniuAYX";
			gold2.normalSprite = "lingquanniuAYX";
			gold3.normalSprite = "lingquanniuAYX";
			gold4.normalSprite = "lingquanniuAYX";
			but10.normalSprite = "lingquanniuAYX";
		}
		else
		{
			// Reached for any isBuy other than "1" or "0", including null or empty, so the buttons
			// always get one of three skins.
			gold1.normalSprite = "lijiqianggou";
			gold2.normalSprite = "lijiqianggou";
			gold3.normalSprite = "lijiqianggou";
			gold4.normalSprite = "lijiqianggou";
			but10.normalSprite = "lijiqianggou";
		}
		
		
		// Set to true every time this screen starts; nothing here resets it.
		plr.Code=true;
		
		name.text=plr.player_name;
		// ToString uses the current culture's default number format.
		gold.text=plr._gold.ToString();
		rongyu.text=plr.rongyu_number.ToString();
		
		// Scans all 25 entries without stopping, so line ends as the highest index whose flag is
		// true, even if earlier entries are false. Example: flags true at indexes 0, 1, 2 and 7
		// give line = 7.
		for(int i=0;i<25;i++)
		{
			if(plr.player_guanka[i].guanka_suo==true)
			{
				line = i;
			}
		}
		
		// Maps the stage index to a page of five: indexes 0 to 4 give page 0, 5 to 9 give page 1,
		// 10 to 14 give page 2, 15 to 19 give page 3, and 20 to 24 give page 4. Because line is
		// always 0 to 24, exactly one branch runs.
		if(line<=4)
		{
			// Marks this page's indicator with "map_dian2"; the others are not reset, so they keep
			// whatever sprite the scene gave them.
			prefabhui1.spriteName="map_dian2";
			// Stores the page index in a static so it outlives this object.
			Globe.list_currentIndex=0; 
			// Each page's x is (pageIndex - currentPage) * 1800, which puts the current page at 0,
			// earlier pages at negative x and later pages at positive x.
			plr.player_TwwePos1=0;
			plr.player_TwwePos2=1800;
			plr.player_TwwePos3=3600;
			plr.player_TwwePos4=5400;
			plr.player_TwwePos5=7200;
		}
		else if(line>4&&line<=9)
		{
			// Example: line = 7 lands here, so page 1 is current, ye2 sits at 0, ye1 at -1800 and
			// ye5 at 5400.
			prefabhui2.spriteName="map_dian2";
			Globe.list_currentIndex=1; 
			plr.player_TwwePos1=-1800;
			plr.player_TwwePos2=0;
			plr.player_TwwePos3=1800;
			plr.player_TwwePos4=3600;
			plr.player_TwwePos5=5400;
		}
		else if(line>9&&line<=14)
		{
			// Page 2 for stages 11 to 15 (indexes 10 to 14); ye3 is centred, with two pages on
			// each side.
			prefabhui3.spriteName="map_dian2";
			Globe.list_currentIndex=2; 
			plr.player_TwwePos1=-3600;
			plr.player_TwwePos2=-1800;
			plr.player_TwwePos3=0;
			plr.player_TwwePos4=1800;
			plr.player_TwwePos5=3600;
		}
		else if(line>14&&line<=19)
		{
			// Page 3 for stages 16 to 20; only ye5 remains to the right, at +1800.
			prefabhui4.spriteName="map_dian2";
			Globe.list_currentIndex=3; 
			plr.player_TwwePos1=-5400;
			plr.player_TwwePos2=-3600;
			plr.player_TwwePos3=-1800;
			plr.player_TwwePos4=0;
			plr.player_TwwePos5=1800;
		}
		else if(line>19)
		{
			prefabhui5.spriteName="map_dian2";
			Globe.list_currentIndex=4; 
			plr.player_TwwePos1=-7200;
			plr.player_TwwePos2=-5400;
			plr.player_TwwePos3=-3600;
			plr.player_TwwePos4=-1800;
			plr.player_TwwePos5=0;
		}
		// Applies the positions chosen above. y is fixed at -387 and z at 1, so only x differs
		// between pages.
		ye1.transform.localPosition = new Vector3(plr.player_TwwePos1,-387,1);
		ye2.transform.localPosition = new Vector3(plr.player_TwwePos2,-387,1);
		ye3.transform.localPosition = new Vector3(plr.player_TwwePos3,-387,1);
		ye4.transform.localPosition = new Vector3(plr.player_TwwePos4,-387,1);
		ye5.transform.localPosition = new Vector3(plr.player_TwwePos5,-387,1);
		// Written as fixed values on every start, regardless of which page was chosen.
		Globe.list_count = 4;
		Globe.list_offset = 243;
		
		
		}
	
	/// <summary>
	/// For each stage N, shows guanka_level stars by scaling the first stars to 1 and the rest to
	/// 0. For stages 2 to 25 it also shows the lock sprite when guanka_suo is false and hides it
	/// when true. Each stage reads only its own entry and does not use the page chosen by initItem.
	/// </summary>
	void SuoAndXingInit()
	{
		Player plr=Player.GetInstance();
		//--------------------------第一关星星、关卡锁------------------------
		switch(plr.player_guanka[0].guanka_level)
		{
			// A guanka_level outside 0 to 3 matches no case, so that stage's stars keep their
			// current scale rather than being cleared.
			case 0:
				xing1_1.transform.localScale = new Vector3(0,0,0);
				xing1_2.transform.localScale = new Vector3(0,0,0);
				xing1_3.transform.localScale = new Vector3(0,0,0);
				break;
			// Example: guanka_level 2 lands in case 2 and shows stars 1 and 2 while hiding star 3;
			// stars always fill from the first one.
			case 1:
				xing1_1.transform.localScale = new Vector3(1,1,1);
				xing1_2.transform.localScale = new Vector3(0,0,0);
				xing1_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing1_1.transform.localScale = new Vector3(1,1,1);
				xing1_2.transform.localScale = new Vector3(1,1,1);
				xing1_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing1_1.transform.localScale = new Vector3(1,1,1);
				xing1_2.transform.localScale = new Vector3(1,1,1);
				xing1_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		//--------------------------第二关星星、关卡锁------------------------
		switch(plr.player_guanka[1].guanka_level)
		{
			case 0:
				xing2_1.transform.localScale = new Vector3(0,0,0);
				xing2_2.transform.localScale = new Vector3(0,0,0);
				xing2_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing2_1.transform.localScale = new Vector3(1,1,1);
				xing2_2.transform.localScale = new Vector3(0,0,0);
				xing2_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing2_1.transform.localScale = new Vector3(1,1,1);
				xing2_2.transform.localScale = new Vector3(1,1,1);
				xing2_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing2_1.transform.localScale = new Vector3(1,1,1);
				xing2_2.transform.localScale = new Vector3(1,1,1);
				xing2_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		// A false flag scales the lock to 1 (shown) and true scales it to 0 (hidden). Scaling
		// hides the sprite without deactivating its GameObject.
		if(plr.player_guanka[1].guanka_suo==false)
		{
			guankasuo2.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo2.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------第三关星星、关卡锁------------------------
		switch(plr.player_guanka[2].guanka_level)
		{
			case 0:
				xing3_1.transform.localScale = new Vector3(0,0,0);
				xing3_2.transform.localScale = new Vector3(0,0,0);
				xing3_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing3_1.transform.localScale = new Vector3(1,1,1);
				xing3_2.transform.localScale = new Vector3(0,0,0);
				xing3_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing3_1.transform.localScale = new Vector3(1,1,1);
				xing3_2.transform.localScale = new Vector3(1,1,1);
				xing3_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing3_1.transform.localScale = new Vector3(1,1,1);
				xing3_2.transform.localScale = new Vector3(1,1,1);
				xing3_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[2].guanka_suo==false)
		{
			guankasuo3.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo3.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------第四关星星、关卡锁------------------------
		switch(plr.player_guanka[3].guanka_level)
		{
			case 0:
				xing4_1.transform.localScale = new Vector3(0,0,0);
				xing4_2.transform.localScale = new Vector3(0,0,0);
				xing4_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing4_1.transform.localScale = new Vector3(1,1,1);
				xing4_2.transform.localScale = new Vector3(0,0,0);
				xing4_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing4_1.transform.localScale = new Vector3(1,1,1);
				xing4_2.transform.localScale = new Vector3(1,1,1);
				xing4_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing4_1.transform.localScale = new Vector3(1,1,1);
				xing4_2.transform.localScale = new Vector3(1,1,1);
				xing4_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[3].guanka_suo==false)
		{
			guankasuo4.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo4.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------第五关星星、关卡锁------------------------
		switch(plr.player_guanka[4].guanka_level)
		{
			case 0:
				xing5_1.transform.localScale = new Vector3(0,0,0);
				xing5_2.transform.localScale = new Vector3(0,0,0);
				xing5_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing5_1.transform.localScale = new Vector3(1,1,1);
				xing5_2.transform.localScale = new Vector3(0,0,0);
				xing5_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing5_1.transform.localScale = new Vector3(1,1,1);
				xing5_2.transform.localScale = new Vector3(1,1,1);
				xing5_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing5_1.transform.localScale = new Vector3(1,1,1);
				xing5_2.transform.localScale = new Vector3(1,1,1);
				xing5_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[4].guanka_suo==false)
		{
			guankasuo5.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo5.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------第六关星星、关卡锁------------------------
		switch(plr.player_guanka[5].guanka_level)
		{
			case 0:
				xing6_1.transform.localScale = new Vector3(0,0,0);
				xing6_2.transform.localScale = new Vector3(0,0,0);
				xing6_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing6_1.transform.localScale = new Vector3(1,1,1);
				xing6_2.transform.localScale = new Vector3(0,0,0);
				xing6_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing6_1.transform.localScale = new Vector3(1,1,1);
				xing6_2.transform.localScale = new Vector3(1,1,1);
				xing6_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing6_1.transform.localScale = new Vector3(1,1,1);
				xing6_2.transform.localScale = new Vector3(1,1,1);
				xing6_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[5].guanka_suo==false)
		{
			guankasuo6.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo6.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------第七关星星、关卡锁------------------------
		switch(plr.player_guanka[6].guanka_level)
		{
			case 0:
				xing7_1.transform.localScale = new Vector3(0,0,0);
				xing7_2.transform.localScale = new Vector3(0,0,0);
				xing7_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing7_1.transform.localScale = new Vector3(1,1,1);
				xing7_2.transform.localScale = new Vector3(0,0,0);
				xing7_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing7_1.transform.localScale = new Vector3(1,1,1);
				xing7_2.transform.localScale = new Vector3(1,1,1);
				xing7_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing7_1.transform.localScale = new Vector3(1,1,1);
				xing7_2.transform.localScale = new Vector3(1,1,1);
				xing7_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[6].guanka_suo==false)
		{
			guankasuo7.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo7.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------第八关星星、关卡锁------------------------
		switch(plr.player_guanka[7].guanka_level)
		{
			case 0:
				xing8_1.transform.localScale = new Vector3(0,0,0);
				xing8_2.transform.localScale = new Vector3(0,0,0);
				xing8_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing8_1.transform.localScale = new Vector3(1,1,1);
				xing8_2.transform.localScale = new Vector3(0,0,0);
				xing8_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing8_1.transform.localScale = new Vector3(1,1,1);
				xing8_2.transform.localScale = new Vector3(1,1,1);
				xing8_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing8_1.transform.localScale = new Vector3(1,1,1);
				xing8_2.transform.localScale = new Vector3(1,1,1);
				xing8_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[7].guanka_suo==false)
		{
			guankasuo8.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo8.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------第九关星星、关卡锁------------------------
		switch(plr.player_guanka[8].guanka_level)
		{
			case 0:
				xing9_1.transform.localScale = new Vector3(0,0,0);
				xing9_2.transform.localScale = new Vector3(0,0,0);
				xing9_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing9_1.transform.localScale = new Vector3(1,1,1);
				xing9_2.transform.localScale = new Vector3(0,0,0);
				xing9_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing9_1.transform.localScale = new Vector3(1,1,1);
				xing9_2.transform.localScale = new Vector3(1,1,1);
				xing9_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing9_1.transform.localScale = new Vector3(1,1,1);
				xing9_2.transform.localScale = new Vector3(1,1,1);
				xing9_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[8].guanka_suo==false)
		{
			guankasuo9.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo9.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------第十关星星、关卡锁------------------------
		switch(plr.player_guanka[9].guanka_level)
		{
			case 0:
				xing10_1.transform.localScale = new Vector3(0,0,0);
				xing10_2.transform.localScale = new Vector3(0,0,0);
				xing10_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing10_1.transform.localScale = new Vector3(1,1,1);
				xing10_2.transform.localScale = new Vector3(0,0,0);
				xing10_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing10_1.transform.localScale = new Vector3(1,1,1);
				xing10_2.transform.localScale = new Vector3(1,1,1);
				xing10_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing10_1.transform.localScale = new Vector3(1,1,1);
				xing10_2.transform.localScale = new Vector3(1,1,1);
				xing10_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[9].guanka_suo==false)
		{
			guankasuo10.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo10.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------11关星星、关卡锁------------------------
		switch(plr.player_guanka[10].guanka_level)
		{
			case 0:
				xing11_1.transform.localScale = new Vector3(0,0,0);
				xing11_2.transform.localScale = new Vector3(0,0,0);
				xing11_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing11_1.transform.localScale = new Vector3(1,1,1);
				xing11_2.transform.localScale = new Vector3(0,0,0);
				xing11_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing11_1.transform.localScale = new Vector3(1,1,1);
				xing11_2.transform.localScale = new Vector3(1,1,1);
				xing11_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing11_1.transform.localScale = new Vector3(1,1,1);
				xing11_2.transform.localScale = new Vector3(1,1,1);
				xing11_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		// The lock depends only on this stage's own flag, so a locked stage can still show stars
		// if its guanka_level is above 0.
		if(plr.player_guanka[10].guanka_suo==false)
		{
			guankasuo11.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo11.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------12关星星、关卡锁------------------------
		switch(plr.player_guanka[11].guanka_level)
		{
			case 0:
				xing12_1.transform.localScale = new Vector3(0,0,0);
				xing12_2.transform.localScale = new Vector3(0,0,0);
				xing12_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing12_1.transform.localScale = new Vector3(1,1,1);
				xing12_2.transform.localScale = new Vector3(0,0,0);
				xing12_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing12_1.transform.localScale = new Vector3(1,1,1);
				xing12_2.transform.localScale = new Vector3(1,1,1);
				xing12_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing12_1.transform.localScale = new Vector3(1,1,1);
				xing12_2.transform.localScale = new Vector3(1,1,1);
				xing12_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[11].guanka_suo==false)
		{
			guankasuo12.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo12.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------13关星星、关卡锁------------------------
		switch(plr.player_guanka[12].guanka_level)
		{
			case 0:
				xing13_1.transform.localScale = new Vector3(0,0,0);
				xing13_2.transform.localScale = new Vector3(0,0,0);
				xing13_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing13_1.transform.localScale = new Vector3(1,1,1);
				xing13_2.transform.localScale = new Vector3(0,0,0);
				xing13_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing13_1.transform.localScale = new Vector3(1,1,1);
				xing13_2.transform.localScale = new Vector3(1,1,1);
				xing13_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing13_1.transform.localScale = new Vector3(1,1,1);
				xing13_2.transform.localScale = new Vector3(1,1,1);
				xing13_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[12].guanka_suo==false)
		{
			guankasuo13.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo13.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------14关星星、关卡锁------------------------
		switch(plr.player_guanka[13].guanka_level)
		{
			case 0:
				xing14_1.transform.localScale = new Vector3(0,0,0);
				xing14_2.transform.localScale = new Vector3(0,0,0);
				xing14_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing14_1.transform.localScale = new Vector3(1,1,1);
				xing14_2.transform.localScale = new Vector3(0,0,0);
				xing14_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing14_1.transform.localScale = new Vector3(1,1,1);
				xing14_2.transform.localScale = new Vector3(1,1,1);
				xing14_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing14_1.transform.localScale = new Vector3(1,1,1);
				xing14_2.transform.localScale = new Vector3(1,1,1);
				xing14_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[13].guanka_suo==false)
		{
			guankasuo14.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo14.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------15关星星、关卡锁------------------------
		switch(plr.player_guanka[14].guanka_level)
		{
			case 0:
				xing15_1.transform.localScale = new Vector3(0,0,0);
				xing15_2.transform.localScale = new Vector3(0,0,0);
				xing15_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing15_1.transform.localScale = new Vector3(1,1,1);
				xing15_2.transform.localScale = new Vector3(0,0,0);
				xing15_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing15_1.transform.localScale = new Vector3(1,1,1);
				xing15_2.transform.localScale = new Vector3(1,1,1);
				xing15_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing15_1.transform.localScale = new Vector3(1,1,1);
				xing15_2.transform.localScale = new Vector3(1,1,1);
				xing15_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[14].guanka_suo==false)
		{
			guankasuo15.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo15.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------16关星星、关卡锁------------------------
		switch(plr.player_guanka[15].guanka_level)
		{
			case 0:
				xing16_1.transform.localScale = new Vector3(0,0,0);
				xing16_2.transform.localScale = new Vector3(0,0,0);
				xing16_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing16_1.transform.localScale = new Vector3(1,1,1);
				xing16_2.transform.localScale = new Vector3(0,0,0);
				xing16_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing16_1.transform.localScale = new Vector3(1,1,1);
				xing16_2.transform.localScale = new Vector3(1,1,1);
				xing16_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing16_1.transform.localScale = new Vector3(1,1,1);
				xing16_2.transform.localScale = new Vector3(1,1,1);
				xing16_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[15].guanka_suo==false)
		{
			guankasuo16.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo16.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------17关星星、关卡锁------------------------
		switch(plr.player_guanka[16].guanka_level)
		{
			case 0:
				xing17_1.transform.localScale = new Vector3(0,0,0);
				xing17_2.transform.localScale = new Vector3(0,0,0);
				xing17_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing17_1.transform.localScale = new Vector3(1,1,1);
				xing17_2.transform.localScale = new Vector3(0,0,0);
				xing17_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing17_1.transform.localScale = new Vector3(1,1,1);
				xing17_2.transform.localScale = new Vector3(1,1,1);
				xing17_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing17_1.transform.localScale = new Vector3(1,1,1);
				xing17_2.transform.localScale = new Vector3(1,1,1);
				xing17_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[16].guanka_suo==false)
		{
			guankasuo17.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo17.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------18关星星、关卡锁------------------------
		switch(plr.player_guanka[17].guanka_level)
		{
			case 0:
				xing18_1.transform.localScale = new Vector3(0,0,0);
				xing18_2.transform.localScale = new Vector3(0,0,0);
				xing18_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing18_1.transform.localScale = new Vector3(1,1,1);
				xing18_2.transform.localScale = new Vector3(0,0,0);
				xing18_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing18_1.transform.localScale = new Vector3(1,1,1);
				xing18_2.transform.localScale = new Vector3(1,1,1);
				xing18_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing18_1.transform.localScale = new Vector3(1,1,1);
				xing18_2.transform.localScale = new Vector3(1,1,1);
				xing18_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[17].guanka_suo==false)
		{
			guankasuo18.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo18.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------19关星星、关卡锁------------------------
		switch(plr.player_guanka[18].guanka_level)
		{
			case 0:
				xing19_1.transform.localScale = new Vector3(0,0,0);
				xing19_2.transform.localScale = new Vector3(0,0,0);
				xing19_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing19_1.transform.localScale = new Vector3(1,1,1);
				xing19_2.transform.localScale = new Vector3(0,0,0);
				xing19_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing19_1.transform.localScale = new Vector3(1,1,1);
				xing19_2.transform.localScale = new Vector3(1,1,1);
				xing19_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing19_1.transform.localScale = new Vector3(1,1,1);
				xing19_2.transform.localScale = new Vector3(1,1,1);
				xing19_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[18].guanka_suo==false)
		{
			guankasuo19.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo19.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------20关星星、关卡锁------------------------
		switch(plr.player_guanka[19].guanka_level)
		{
			case 0:
				xing20_1.transform.localScale = new Vector3(0,0,0);
				xing20_2.transform.localScale = new Vector3(0,0,0);
				xing20_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing20_1.transform.localScale = new Vector3(1,1,1);
				xing20_2.transform.localScale = new Vector3(0,0,0);
				xing20_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing20_1.transform.localScale = new Vector3(1,1,1);
				xing20_2.transform.localScale = new Vector3(1,1,1);
				xing20_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing20_1.transform.localScale = new Vector3(1,1,1);
				xing20_2.transform.localScale = new Vector3(1,1,1);
				xing20_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[19].guanka_suo==false)
		{
			guankasuo20.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo20.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------21关星星、关卡锁------------------------
		switch(plr.player_guanka[20].guanka_level)
		{
			case 0:
				xing21_1.transform.localScale = new Vector3(0,0,0);
				xing21_2.transform.localScale = new Vector3(0,0,0);
				xing21_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing21_1.transform.localScale = new Vector3(1,1,1);
				xing21_2.transform.localScale = new Vector3(0,0,0);
				xing21_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing21_1.transform.localScale = new Vector3(1,1,1);
				xing21_2.transform.localScale = new Vector3(1,1,1);
				xing21_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing21_1.transform.localScale = new Vector3(1,1,1);
				xing21_2.transform.localScale = new Vector3(1,1,1);
				xing21_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[20].guanka_suo==false)
		{
			guankasuo21.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo21.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------22关星星、关卡锁------------------------
		switch(plr.player_guanka[21].guanka_level)
		{
			case 0:
				xing22_1.transform.localScale = new Vector3(0,0,0);
				xing22_2.transform.localScale = new Vector3(0,0,0);
				xing22_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing22_1.transform.localScale = new Vector3(1,1,1);
				xing22_2.transform.localScale = new Vector3(0,0,0);
				xing22_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing22_1.transform.localScale = new Vector3(1,1,1);
				xing22_2.transform.localScale = new Vector3(1,1,1);
				xing22_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing22_1.transform.localScale = new Vector3(1,1,1);
				xing22_2.transform.localScale = new Vector3(1,1,1);
				xing22_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[21].guanka_suo==false)
		{
			guankasuo22.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo22.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------23关星星、关卡锁------------------------
		switch(plr.player_guanka[22].guanka_level)
		{
			case 0:
				xing23_1.transform.localScale = new Vector3(0,0,0);
				xing23_2.transform.localScale = new Vector3(0,0,0);
				xing23_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing23_1.transform.localScale = new Vector3(1,1,1);
				xing23_2.transform.localScale = new Vector3(0,0,0);
				xing23_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing23_1.transform.localScale = new Vector3(1,1,1);
				xing23_2.transform.localScale = new Vector3(1,1,1);
				xing23_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing23_1.transform.localScale = new Vector3(1,1,1);
				xing23_2.transform.localScale = new Vector3(1,1,1);
				xing23_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[22].guanka_suo==false)
		{
			guankasuo23.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo23.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------24关星星、关卡锁------------------------
		switch(plr.player_guanka[23].guanka_level)
		{
			case 0:
				xing24_1.transform.localScale = new Vector3(0,0,0);
				xing24_2.transform.localScale = new Vector3(0,0,0);
				xing24_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing24_1.transform.localScale = new Vector3(1,1,1);
				xing24_2.transform.localScale = new Vector3(0,0,0);
				xing24_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing24_1.transform.localScale = new Vector3(1,1,1);
				xing24_2.transform.localScale = new Vector3(1,1,1);
				xing24_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing24_1.transform.localScale = new Vector3(1,1,1);
				xing24_2.transform.localScale = new Vector3(1,1,1);
				xing24_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		if(plr.player_guanka[23].guanka_suo==false)
		{
			guankasuo24.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo24.transform.localScale =new Vector3(0,0,0);
		}
		//--------------------------25关星星、关卡锁------------------------
		switch(plr.player_guanka[24].guanka_level)
		{
			case 0:
				xing25_1.transform.localScale = new Vector3(0,0,0);
				xing25_2.transform.localScale = new Vector3(0,0,0);
				xing25_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 1:
				xing25_1.transform.localScale = new Vector3(1,1,1);
				xing25_2.transform.localScale = new Vector3(0,0,0);
				xing25_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 2:
				xing25_1.transform.localScale = new Vector3(1,1,1);
				xing25_2.transform.localScale = new Vector3(1,1,1);
				xing25_3.transform.localScale = new Vector3(0,0,0);
				break;
			case 3:
				xing25_1.transform.localScale = new Vector3(1,1,1);
				xing25_2.transform.localScale = new Vector3(1,1,1);
				xing25_3.transform.localScale = new Vector3(1,1,1);
				break;
		}
		// The final lock check. Nothing after it depends on the result, so the order of the stage
		// blocks does not matter.
		if(plr.player_guanka[24].guanka_suo==false)
		{
			guankasuo25.transform.localScale =new Vector3(1,1,1);
		}else
		{
			guankasuo25.transform.localScale =new Vector3(0,0,0);
		}
	}
	
}
