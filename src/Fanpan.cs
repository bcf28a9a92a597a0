/*
 * Runs a five-card prize draw. Each of five public handlers, one per card, locks further flips,
 * uncovers the tapped card, schedules Xianshi for two seconds later and calls bingo with a roll
 * from 1 to 9999. bingo builds a pool from the Player singleton's five Lottery_ID slots, sorts it
 * and picks one ID by fixed roll bands; SetID and SetItem map that ID back to its slot and hand
 * both to SetItemSprite. SetItemSprite takes the winning sprite name from getItemName, which also
 * credits the prize, and puts it on the tapped card's face. It then has the matching SetItemButton
 * method lay the other four slots' Lottery_name values on the remaining faces. All shared state
 * lives on the Player instance: the LotteryFanPai lock, Lottery_ButtonNum for the tapped card, and
 * Array_item for the pool, which Xianshi clears when it reopens the draw.
 */
using UnityEngine;

public class Fanpan : MonoBehaviour {
	/// <summary>
	/// Face-down covers, one per card; a flip scales the tapped one to zero so the face beneath
	/// shows, and Xianshi scales all five to zero.
	/// </summary>
	public UISprite button1;
	public UISprite button2;
	public UISprite button3;
	public UISprite button4;
	public UISprite button5;
	
	/// <summary>
	/// Face sprites, one per card, overwritten on every draw: the tapped card's gets the winning
	/// image from getItemName and the other four get Lottery_name strings from the Player.
	/// </summary>
	public UISprite biaozhi1;
	public UISprite biaozhi2;
	public UISprite biaozhi3;
	public UISprite biaozhi4;
	public UISprite biaozhi5;

	/// <summary>
	/// Only the flip handlers touch these, and only to set the tapped card's one to full scale.
	/// </summary>
	public UISprite huode1;
	public UISprite huode2;
	public UISprite huode3;
	public UISprite huode4;
	public UISprite huode5;
	
	//全部金币.
	public UILabel gold;


	/// <summary>
	/// Handler for card 1; OnFanpan2 to OnFanpan5 repeat these steps with their own index and
	/// sprites. The order is lock, record the card, uncover it, queue the reset, then draw, because
	/// the draw reads Lottery_ButtonNum to know which face to fill.
	/// </summary>
	public void OnFanpan1()
	{
		Player player = Player.GetInstance();

		// LotteryFanPai is the one-flip lock: it is cleared just below and set back only by
		// Xianshi, so every tap on any card in the two seconds after a flip returns here without a
		// second draw or a second credit.
		if (player.LotteryFanPai == false)
			return;

		player.LotteryFanPai = false;
		
		// SetItemSprite reads this to choose which face gets the winning image and which
		// SetItemButton method fills the other four, so it has to be set before bingo runs.
		player.Lottery_ButtonNum = 1;

		// Zero scale hides the cover; the huode sprite for the same card is raised to full scale
		// at the same moment.
		button1.transform.localScale = new Vector3(0, 0, 0);
		huode1.transform.localScale = new Vector3(1, 1, 1);

		// The reset is queued before the draw, so it still runs two seconds later even when the
		// pool turns out empty and nothing is awarded.
		Invoke("Xianshi", 2);
		// The int overload of Random.Range excludes its upper bound, so the roll is 1 to 9999;
		// bingo's bands are counted against those 9999 values.
		int random  = Random.Range(1, 10000);
		bingo(random);

	}
	/// <summary>
	/// Card 2: Lottery_ButtonNum becomes 2, so the winning image lands on biaozhi2 and
	/// SetItemButton2 fills the other faces.
	/// </summary>
	public void OnFanpan2()
	{
		Player player = Player.GetInstance();
		
		if (player.LotteryFanPai == false)
			return;
		
		player.LotteryFanPai = false;
		
		player.Lottery_ButtonNum = 2;
		
		button2.transform.localScale = new Vector3(0, 0, 0);
		huode2.transform.localScale = new Vector3(1, 1, 1);
		
		Invoke("Xianshi", 2);
		int random  = Random.Range(1, 10000);
		bingo(random);



	}
	/// <summary>
	/// Card 3: Lottery_ButtonNum becomes 3, so the winning image lands on biaozhi3 and
	/// SetItemButton3 fills the other faces.
	/// </summary>
	public void OnFanpan3()
	{
		Player player = Player.GetInstance();
		
		if (player.LotteryFanPai == false)
			return;
		

		player.LotteryFanPai = false;
		
		player.Lottery_ButtonNum = 3;
		
		button3.transform.localScale = new Vector3(0, 0, 0);
		huode3.transform.localScale = new Vector3(1, 1, 1);
		
		Invoke("Xianshi", 2);
		int random  = Random.Range(1, 10000);
		bingo(random);
	}
	/// <summary>
	/// Card 4: Lottery_ButtonNum becomes 4, so the winning image lands on biaozhi4 and
	/// SetItemButton4 fills the other faces.
	/// </summary>
	public void OnFanpan4()
	{
		Player player = Player.GetInstance();
		
		if (player.LotteryFanPai == false)
			return;
		
		player.LotteryFanPai = false;
		
		player.Lottery_ButtonNum = 4;
		
		button4.transform.localScale = new Vector3(0, 0, 0);
		huode4.transform.localScale = new Vector3(1, 1, 1);
		
		Invoke("Xianshi", 2);
		int random  = Random.Range(1, 10000);
		bingo(random);



	}
	/// <summary>
	/// Card 5: Lottery_ButtonNum becomes 5, so the winning image lands on biaozhi5 and
	/// SetItemButton5 fills the other faces.
	/// </summary>
	public void OnFanpan5()
	{
		Player player = Player.GetInstance();
		
		if (player.LotteryFanPai == false)
			return;
		
		player.LotteryFanPai = false;
		
		player.Lottery_ButtonNum = 5;
		
		button5.transform.localScale = new Vector3(0, 0, 0);
		huode5.transform.localScale = new Vector3(1, 1, 1);
		
		Invoke("Xianshi", 2);
		int random  = Random.Range(1, 10000);
		bingo(random);
	}

	/// <summary>
	/// Reset queued by every flip handler two seconds after the tap. It scales all five covers to
	/// zero, including those never tapped, empties Array_item and reopens the lock. Clearing the
	/// pool matters because bingo only appends to Array_item: a pool left over from the last draw
	/// would push the count past five, and no branch in bingo would match.
	/// </summary>
	void Xianshi()
	{
		button1.transform.localScale = new Vector3(0, 0, 0);
		button2.transform.localScale = new Vector3(0, 0, 0);
		button3.transform.localScale = new Vector3(0, 0, 0);
		button4.transform.localScale = new Vector3(0, 0, 0);
		button5.transform.localScale = new Vector3(0, 0, 0);

		Player player = Player.GetInstance();
		// Removing from index 0 for the full Count empties the list in one call; an already empty
		// list is left as is.
		player.Array_item.RemoveRange(0,player.Array_item.Count);

		// LotteryFanPai reopens the flip handlers; the other two flags are only set here and are
		// not read anywhere in this class.
		player.LotteryFanPai = true;
		player.LotteryChouJiang = true;
		player.LotteryHB         = true;

	}



	/// <summary>
	/// Draws one prize ID from a roll of 1 to 9999. Slot IDs above 2 are appended to Array_item,
	/// copied into an int array and sorted ascending. The pool size then picks a band table in
	/// which the smallest ID gets the narrowest band and the largest ID gets every roll from 201
	/// up. The winner goes to SetID; an empty pool matches no branch, awards nothing and leaves the
	/// tapped face as it was.
	/// </summary>
	void bingo(int rund)
	{
		Player player = Player.GetInstance();

		// Only IDs above 2 enter the pool, so slots holding 0, 1, 2 or a negative value are never
		// drawn; in getItemName IDs 1 and 2 are two of the vehicle unlocks, which this draw
		// therefore never credits. Two slots with the same ID both enter, giving that ID two
		// places in the sorted array.
		if (player.Lottery_ID1 > 2)
			player.Array_item.Add(player.Lottery_ID1);
		if (player.Lottery_ID2 > 2)
			player.Array_item.Add(player.Lottery_ID2);
		if (player.Lottery_ID3 > 2)
			player.Array_item.Add(player.Lottery_ID3);
		if (player.Lottery_ID4 > 2)
			player.Array_item.Add(player.Lottery_ID4);
		if (player.Lottery_ID5 > 2)
			player.Array_item.Add(player.Lottery_ID5);
		
		// temp is only the swap holder for the sort below; count fixes which band table applies.
		int temp  = 0;
		int count = player.Array_item.Count;

		// The list elements are cast to int one by one into ss, so the sort works on plain values
		// and leaves Array_item in slot order.
		int[] ss = new int[count];
		for(int i = 0 ; i < count ; i++)
		{
			ss[i] = (int)player.Array_item[i];
		}

		// Comparing every ordered pair and swapping when ss[j] < ss[k] leaves ss ascending. Trace
		// [3,1,2]: j=0 makes no swap; j=1 swaps with index 0, giving [1,3,2]; j=2 swaps with index
		// 1, giving [1,2,3]. The band tables below rely on ss[0] being the smallest ID.
		for(int j = 0 ; j < count ; j++)
		{
			for(int k = 0 ; k < count; k++)
			{
				if(ss[j] < ss[k])
				{
					temp = ss[j];
					ss[j] = ss[k];
					ss[k] = temp;
				}
			}
		}

		// Each branch splits the 9999 rolls so the smallest ID is rarest and the largest ID takes
		// the bulk. A single ID always wins, and a duplicated ID holds two adjacent bands.
		if(count == 1)
		{
				SetID(ss[0]);
		}else if(count == 2)
		{
			// Two IDs: rolls 1 to 100 give the smaller one, about 1%, and rolls 101 to 9999 give
			// the larger.
			if(rund <= 100)
			{
				SetID(ss[0]);
			}else 
				SetID(ss[1]);
		}else if(count == 3)
		{
			// Three IDs: 20, 180 and 9799 rolls out of 9999, about 0.2%, 1.8% and 98%.
			if(rund <= 20)
			{
				SetID(ss[0]);
			}else if(rund > 20 && rund <= 200 )
			{
				SetID(ss[1]);
			}else if(rund > 200 && rund <= 10000)
			{
				SetID(ss[2]);
			}
		}else if(count == 4)
		{
			// Four IDs: 20, 80, 100 and 9799 rolls, so the three smaller IDs together win only 200
			// of 9999.
			if(rund <= 20)
			{
				SetID(ss[0]);
			}else if(rund > 20 && rund <= 100 )
			{
				SetID(ss[1]);
			}else if(rund > 100 && rund <= 200 )
			{
				SetID(ss[2]);
			}else if(rund > 200 && rund <= 10000 )
			{
				SetID(ss[3]);
			}			
		}else if(count == 5)
		{
			// Five IDs: 20, 30, 50, 100 and 9799 rolls. For example, slots holding 3, 6, 8, 10 and
			// 12 sort to [3,6,8,10,12]; a roll of 150 falls in 101 to 200, so ss[3] = 10 goes to
			// SetID, and getItemName later credits 3000 gold for it.
			if(rund <= 20)
			{
				SetID(ss[0]);
			}else if(rund > 20 && rund <= 50 )
			{
				SetID(ss[1]);
			}else if(rund > 50 && rund <= 100 )
			{
				SetID(ss[2]);
			}else if(rund > 100 && rund <= 200 )
			{
				SetID(ss[3]);
			}
			else if(rund > 200 && rund <= 10000 )
			{
				SetID(ss[4]);
			}
		}
	}

	/// <summary>
	/// Turns the drawn ID back into a slot number by comparing it against Lottery_ID1 to
	/// Lottery_ID5 in that order, so when two slots share an ID the lower slot is always the one
	/// reported. An ID matching no slot calls nothing.
	/// </summary>
	void SetID(int ID)	
	{
		Player player = Player.GetInstance();
		
		if(ID == player.Lottery_ID1)
		{
			SetItem(1);
			               
		}
		else if(ID == player.Lottery_ID2)
		{
			SetItem(2);
							
		}
		else if(ID == player.Lottery_ID3)
		{
			SetItem(3);
		}
		else if(ID == player.Lottery_ID4)	
		{
			
			SetItem(4);
		}
		else if(ID == player.Lottery_ID5)
		{
			SetItem(5);

		}
	}
	
	
	/// <summary>
	/// Looks the slot's ID up again and passes both values to SetItemSprite: the ID picks the prize
	/// and image, and the slot number tells the SetItemButton method which Lottery_name to leave
	/// off the other faces. Slot numbers outside 1 to 5 do nothing.
	/// </summary>
	void SetItem(int id)
	{
		Player player = Player.GetInstance();
		
		if(id == 1)
		{
			SetItemSprite(player.Lottery_ID1, 1);
		}
		else if(id == 2)
		{
			SetItemSprite(player.Lottery_ID2, 2);
		}
		else if(id == 3)
		{
			SetItemSprite(player.Lottery_ID3, 3);
		}
		else if(id == 4)
		{
			SetItemSprite(player.Lottery_ID4, 4);
		}
		else if(id == 5)
		{
			SetItemSprite(player.Lottery_ID5, 5);
		}
	}


	/// <summary>
	/// Fills faces 2 to 5 after card 1 was tapped; fangan is the winning slot number. Each branch
	/// writes the Lottery_name values of the four other slots, and a roll of 1 to 5 picks one of
	/// five fixed arrangements, so only five of the 24 possible orders ever appear. A fangan
	/// outside 1 to 5 leaves these faces unchanged.
	/// </summary>
	void SetItemButton1(int fangan)
	{
		// Slot 1 won, so faces 2 to 5 get names 2, 3, 4 and 5.
		if(fangan == 1)
		{
			Player player = Player.GetInstance();
			// The int overload of Random.Range excludes 6, so each of the five cases is chosen one
			// time in five.
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			case 2:
				{
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 3:
				{
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 4:
				{
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 5:
				{
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name5;
				}
				break;
			}
		}
		else if(fangan == 2)
		{
			Player player = Player.GetInstance();
			// Slot 2 won, so names 1, 3, 4 and 5 are spread across faces 2 to 5.
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name3;					
				}
				break;
			case 2:
				{
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 3:
				{
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name5;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 4:
				{
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name5;
				}
				break;
			case 5:
				{
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name1;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			}
		}
		else if(fangan == 3)
		{
			Player player = Player.GetInstance();
			// Slot 3 won, so names 1, 2, 4 and 5 are spread across faces 2 to 5.
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi2.spriteName = player.Lottery_name2;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name1;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 2:
				{
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 3:
				{
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name5;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 4:
				{
					biaozhi2.spriteName = player.Lottery_name2;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name5;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 5:
				{
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name5;
				}
				break;
			}
		}
		else if(fangan == 4)
		{
			Player player = Player.GetInstance();
			// Slot 4 won, so names 1, 2, 3 and 5 are spread across faces 2 to 5.
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi2.spriteName = player.Lottery_name2;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 2:
				{
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name1;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 3:
				{
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 4:
				{
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			case 5:
				{
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			}
		}
		else if(fangan == 5)
		{
			Player player = Player.GetInstance();
			// Slot 5 won, so names 1, 2, 3 and 4 are spread across faces 2 to 5.
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi2.spriteName = player.Lottery_name2;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 2:
				{
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 3:
				{
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			case 4:
				{
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 5:
				{
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			}
		}
	}


	/// <summary>
	/// Places the prize for slot DBpos, whose ID is num, on the card recorded in Lottery_ButtonNum,
	/// then has that card's SetItemButton method fill the other four faces. Each branch calls
	/// getItemName exactly once; this matters because that call also credits the prize, so a second
	/// call would credit it twice. If Lottery_ButtonNum is outside 1 to 5, nothing is shown or
	/// credited.
	/// </summary>
	void SetItemSprite(int num, int DBpos)
	{
		Player player = Player.GetInstance();
		if(player.Lottery_ButtonNum == 1)
		{
			// The returned name goes straight onto the tapped card's face; for an ID that
			// getItemName does not handle, it is null.
			string name = getItemName(num);
			biaozhi1.spriteName = name;
			
			
			// DBpos is passed on as fangan so the filler leaves out the winning slot's name;
			// values outside 1 to 5 skip the filler.
			switch(DBpos)
			{
			case 1:
				SetItemButton1(1);
				break;
			case 2:
				SetItemButton1(2);
				break;
			case 3:
				SetItemButton1(3);
				break;
			case 4:
				SetItemButton1(4);
				break;
			case 5:
				SetItemButton1(5);
				break;
			}
		}
		else if(player.Lottery_ButtonNum == 2)
		{
		
			// Card 2 was tapped: the winner shows on biaozhi2 and SetItemButton2 writes faces 1,
			// 3, 4 and 5.
			string name = getItemName(num);
			biaozhi2.spriteName = name;
			
			
			
			switch(DBpos)
			{
			case 1:
				SetItemButton2 (1);
				break;
			case 2:
				SetItemButton2 (2);
				break;
			case 3:
				SetItemButton2 (3);
				break;
			case 4:
				SetItemButton2 (4);
				break;
			case 5:
				SetItemButton2 (5);
				break;
			}
		}
		else if(player.Lottery_ButtonNum == 3)
		{
			
			
			// Card 3 was tapped: the winner shows on biaozhi3 and SetItemButton3 writes faces 1,
			// 2, 4 and 5.
			string name = getItemName(num);
			biaozhi3.spriteName = name;
			
	
			
			switch(DBpos)
			{
			case 1:
				SetItemButton3(1);
				break;
			case 2:
				SetItemButton3(2);
				break;
			case 3:
				SetItemButton3(3);
				break;
			case 4:
				SetItemButton3(4);
				break;
			case 5:
				SetItemButton3(5);
				break;
			}
		}
		else if(player.Lottery_ButtonNum == 4)
		{			
			// Card 4 was tapped: the winner shows on biaozhi4 and SetItemButton4 writes faces 1,
			// 2, 3 and 5.
			string name = getItemName(num);
			biaozhi4.spriteName = name;
					
			switch(DBpos)
			{
			case 1:
				SetItemButton4(1);
				break;
			case 2:
				SetItemButton4(2);
				break;
			case 3:
				SetItemButton4(3);
				break;
			case 4:
				SetItemButton4(4);
				break;
			case 5:
				SetItemButton4(5);
				break;
			}
		}
		else if(player.Lottery_ButtonNum == 5)
		{
			// Card 5 was tapped: the winner shows on biaozhi5 and SetItemButton5 writes faces 1 to
			// 4.
			string name = getItemName(num);
			biaozhi5.spriteName = name;
			switch(DBpos)
			{
			case 1:
				SetItemButton5(1);
				break;
			case 2:
				SetItemButton5(2);
				break;
			case 3:
				SetItemButton5(3);
				break;
			case 4:
				SetItemButton5(4);
				break;
			case 5:
				SetItemButton5(5);
				break;
			}
		}


	}
	
	
	/// <summary>
	/// Returns the sprite name for a prize ID and credits that prize to the Player in the same
	/// call. IDs 1 to 5 pass a fixed value to SetCarBool, IDs 6 and 7 call SetItemNum with a count
	/// of 1, and IDs 8 to 12 add gold, from 8888 for 8 down to 500 for 12. Because bingo gives the
	/// largest IDs the widest bands, the biggest coin amounts are the rarest. Any other ID credits
	/// nothing and returns null.
	/// </summary>
	string getItemName(int Item_id)
	{
		Player player = Player.GetInstance();
		string spriteName = null;
		
		// Each vehicle branch pairs one sprite name with one SetCarBool value, so a slot's image
		// and its credit change together only if both lines change.
		if (Item_id == 1)
		{
			
			spriteName = "luck_1";
			
			player.SetCarBool(1006);
		}
		else if (Item_id == 2)
		{
			
			spriteName = "luck_2";
			
			player.SetCarBool(1005);
		}
		else if (Item_id == 3)
		{
			
			spriteName = "luck_3";
			
			player.SetCarBool(1004);
		}
		else if (Item_id == 4)
		{
			
			spriteName = "luck_4";
			
			
			player.SetCarBool(1003);
		}
		else if (Item_id == 5)
		{
			
			spriteName = "luck_8";
			
			player.SetCarBool(1002);
			
		}
		else if (Item_id == 6)
		{
			
			// Item prizes: the first SetItemNum argument differs between IDs 6 and 7, and the
			// second is always 1.
			spriteName = "luck_7";
			
			player.SetItemNum(2,1);
		}
		else if (Item_id == 7)
		{
			
			spriteName = "luck_6";
			
			player.SetItemNum(1,1);
		}
		else if (Item_id == 8)
		{
			spriteName = "14";
			
			player.AddGold(8888);
			// The label is rewritten from player._gold after AddGold, so it shows the new total
			// rather than the amount won; every coin branch repeats this step.
			gold.text = player._gold.ToString();
		}
		else if (Item_id == 9)
		{
			spriteName = "13";
			player.AddGold(6666);
			gold.text = player._gold.ToString();
		}
		else if (Item_id == 10)
		{
			spriteName = "12";
			
			player.AddGold(3000);
			gold.text = player._gold.ToString();
		}
		else if (Item_id == 11)
		{
			
			spriteName = "11";
			player.AddGold(1000);
			gold.text = player._gold.ToString();
		}
		else if (Item_id == 12)
		{
			spriteName = "10";
			player.AddGold(500);
			gold.text = player._gold.ToString();
		}
		
		
		// null here means the ID was not 1 to 12 and nothing was credited.
		return spriteName;
	}

	/// <summary>
	/// Uses the same five arrangement tables as SetItemButton1 but writes faces 1, 3, 4 and 5,
	/// because card 2 holds the winning image.
	/// </summary>
	void SetItemButton2(int fangan)
	{
		// Slot 1 won, so names 2 to 5 go onto faces 1, 3, 4 and 5.
		if(fangan == 1)
		{
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name5;
				}
				break;
			}
		}
		else if(fangan == 2)
		{
			// fangan is the winning slot, not the tapped card: here card 2 was tapped and slot 2
			// also won, so name 2 appears on no other face.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name3;					
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name5;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name5;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name1;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			}
		}
		else if(fangan == 3)
		{
			// Slot 3 won, so names 1, 2, 4 and 5 fill the four faces.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name1;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name5;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name5;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name5;
				}
				break;
			}
		}
		else if(fangan == 4)
		{
			// Slot 4 won, so names 1, 2, 3 and 5 fill the four faces.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name1;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			}
		}
		else if(fangan == 5)
		{
			// Slot 5 won, so names 1 to 4 fill the four faces.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			}
		}
	}

	/// <summary>
	/// Card 3 was tapped: same tables, written to faces 1, 2, 4 and 5.
	/// </summary>
	void SetItemButton3(int fangan)
	{
		if(fangan == 1)
		{
			Player player = Player.GetInstance();
			// A roll of 1 to 5 selects one fixed arrangement, each one time in five.
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name5;
				}
				break;
			}
		}
		else if(fangan == 2)
		{
			// Slot 2 won, so names 1, 3, 4 and 5 fill faces 1, 2, 4 and 5.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name3;					
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name5;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name5;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name1;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			}
		}
		else if(fangan == 3)
		{
			// Slot 3 won, the same slot as the tapped card, so name 3 stays off every face written
			// here.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name1;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name5;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name5;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name5;
				}
				break;
			}
		}
		else if(fangan == 4)
		{
			// Slot 4 won, so names 1, 2, 3 and 5 fill the four faces.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name1;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			}
		}
		else if(fangan == 5)
		{
			// Slot 5 won, so names 1 to 4 fill the four faces.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			}
		}
	}

	/// <summary>
	/// Card 4 was tapped: same tables, written to faces 1, 2, 3 and 5, leaving biaozhi4 with the
	/// winning image.
	/// </summary>
	void SetItemButton4(int fangan)
	{
		if(fangan == 1)
		{
			Player player = Player.GetInstance();
			// A roll of 1 to 5 selects one fixed arrangement, each one time in five.
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name5;
				}
				break;
			}
		}
		else if(fangan == 2)
		{
			// Slot 2 won, so names 1, 3, 4 and 5 fill the four faces.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name3;					
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name5;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			}
		}
		else if(fangan == 3)
		{
			// Slot 3 won, so names 1, 2, 4 and 5 fill the four faces.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name5;
				}
				break;
			}
		}
		else if(fangan == 4)
		{
			// Slot 4 won, the same slot as the tapped card, so name 4 stays off every face written
			// here.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			}
		}
		else if(fangan == 5)
		{
			// Slot 5 won, so names 1 to 4 fill the four faces.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi5.spriteName = player.Lottery_name2;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name3;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name1;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi5.spriteName = player.Lottery_name4;
				}
				break;
			}
		}
	}

	/// <summary>
	/// Card 5 was tapped: same tables, written to faces 1 to 4, leaving biaozhi5 with the winning
	/// image.
	/// </summary>
	void SetItemButton5(int fangan)
	{
		if(fangan == 1)
		{
			Player player = Player.GetInstance();
			// A roll of 1 to 5 selects one fixed arrangement, each one time in five.
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi4.spriteName = player.Lottery_name3;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi4.spriteName = player.Lottery_name4;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name2;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name2;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi4.spriteName = player.Lottery_name5;
				}
				break;
			}
		}
		else if(fangan == 2)
		{
			// Slot 2 won, so names 1, 3, 4 and 5 fill faces 1 to 4.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name3;					
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name4;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name4;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name5;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name3;
				}
				break;
			}
		}
		else if(fangan == 3)
		{
			// Slot 3 won, so names 1, 2, 4 and 5 fill faces 1 to 4.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name4;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name4;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi4.spriteName = player.Lottery_name1;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name2;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name5;
					biaozhi4.spriteName = player.Lottery_name4;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi4.spriteName = player.Lottery_name5;
				}
				break;
			}
		}
		else if(fangan == 4)
		{
			// Slot 4 won, so names 1, 2, 3 and 5 fill faces 1 to 4.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name3;
					biaozhi4.spriteName = player.Lottery_name1;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name1;
					biaozhi4.spriteName = player.Lottery_name2;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi4.spriteName = player.Lottery_name1;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi2.spriteName = player.Lottery_name5;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi4.spriteName = player.Lottery_name3;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name5;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi4.spriteName = player.Lottery_name1;
				}
				break;
			}
		}
		else if(fangan == 5)
		{
			// Slot 5 won, the same slot as the tapped card, so name 5 stays off every face and
			// names 1 to 4 fill faces 1 to 4.
			Player player = Player.GetInstance();
			int rdm = Random.Range(1,6);
			switch(rdm)
			{
			case 1:
				{
					biaozhi1.spriteName = player.Lottery_name2;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name1;
				}
				break;
			case 2:
				{
					biaozhi1.spriteName = player.Lottery_name3;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name4;
					biaozhi4.spriteName = player.Lottery_name2;
				}
				break;
			case 3:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name1;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi4.spriteName = player.Lottery_name3;
				}
				break;
			case 4:
				{
					biaozhi1.spriteName = player.Lottery_name4;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi4.spriteName = player.Lottery_name1;
				}
				break;
			case 5:
				{
					biaozhi1.spriteName = player.Lottery_name1;
					biaozhi2.spriteName = player.Lottery_name3;
					biaozhi3.spriteName = player.Lottery_name2;
					biaozhi4.spriteName = player.Lottery_name4;
				}
				break;
			}
		}
	}

}
