/*
 * Lists the shop goods of type 1 as selectable hero heads. Item views made on earlier passes are
 * reused, and more are created from a prefab as needed. init stores the mode, subscribes to the
 * select-good event, fills the labels and lays out the items. In mode 0 a pick is sent to the
 * server, and the event reply refreshes the list. In other modes the pick goes to PrepareForPanel
 * and the items refresh locally.
 */
using System.Collections.Generic;
using UnityEngine;
using com.braleza.codegame;

public class PlayerInfoHeadPanel : MonoBehaviour {

	public GameObject headItem_parent_go;

	private List<PlayerInfoSelectHead> head_item_list;

	// 有效数据长度
	int head_number = 0;

	// 使用的语言
	public List<UnityEngine.UI.Text> languageNameList;

	// 选中的是0 选中完退出界面 大于0 返回
	private int from_Playerinfo_or_perfer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void init(int _from_id = 0)
	{
		head_number = 0;
		from_Playerinfo_or_perfer = _from_id;
		// This subscription is removed in OnDestroy, or by the handler itself once the object is
		// gone.
		GameEvent.GameEventObserver.SelectGood += GetSelectHeadID;
		if (head_item_list == null)
		{
			head_item_list = new List<PlayerInfoSelectHead>();
		}
		for (int i = 0 ; i < languageNameList.Count ; i ++)
		{
			// From mode 1 upward the first label gets a fixed text. The others come from language
			// ids starting at 67, so label i uses id i + 67.
			if (from_Playerinfo_or_perfer >= 1 && i == 0)
			{
				languageNameList[i].text =  "选择英雄";
			}else{
				languageNameList[i].text = TorrirelUtilTool.GetLanguageString(i + 67);
			}
		}
		RefreshData();
	}

	public void RefreshData()
	{
		head_number = 0;
		for (int i = 0 ; i < UserData.Instance.shopData.good.Count ; i ++)
		{
			// 头像
			if (UserData.Instance.shopData.good[i].type == 1)
			{
				// head_number counts the type-1 goods placed so far, and views are reused in that
				// order. Example: with 3 matching goods and 4 existing views, views 0 to 2 are
				// filled and view 3 is hidden by the loop at the end.
				if (head_item_list.Count > head_number)
				{
					head_item_list[head_number].setInit(UserData.Instance.shopData.good[i] , from_Playerinfo_or_perfer);
					head_item_list[head_number].gameObject.SetActive(true);
				}else{
					GameObject item_head = TorrirelResources.GetInstance().Load("WestWorld/UI/PlayerInfo/SelectHeadItemPanel");
					if (item_head != null)
					{
						TorrirelUtilTool.AttachToParent(item_head , headItem_parent_go , false);
						PlayerInfoSelectHead select_head = item_head.GetComponent<PlayerInfoSelectHead>();
                    	if (select_head != null)
                    	{
                    		head_item_list.Add(select_head);
                    		select_head.setInit(UserData.Instance.shopData.good[i] , from_Playerinfo_or_perfer);
                    		// Only newly created views get the callback set here. Reused views
                    		// keep the callback set when they were created.
                    		select_head.delegateSelectHeadId = OnSelectHeadIDClick;
                    	}
					}
				}
				head_number ++;
			}
		}
		if (head_item_list.Count > head_number)
		{
			for (int i = head_number; i < head_item_list.Count; i++)
			{
				head_item_list[i].gameObject.SetActive(false);
			}
		}
	}

	// 选中英雄ID
	public void OnSelectHeadIDClick(int _id)
	{
		if (from_Playerinfo_or_perfer == 0)
		{
			// In mode 0 the list is not updated here. It refreshes only when the select-good event
			// arrives.
			UserMessagesSender.Instance.SendSelectGood(_id);
		}else{
			PrepareForPanel.ForInst((PrepareForPanel _ui)=>{
				_ui.setHeroHeadID(_id);
			});
			for (int i = 0 ; i < head_item_list.Count ; i ++)
			{
				head_item_list[i].RefreshItem(from_Playerinfo_or_perfer);
			}
		}
	}

	public void GetSelectHeadID(GameEvent.GameEventArgs args)
    {
        // A destroyed object compares equal to null in Unity, so a leftover handler unsubscribes
        // and stops.
        if (gameObject == null)
        {
            GameEvent.GameEventObserver.SelectGood -= GetSelectHeadID;
            return;
        }
        RefreshData();
    }

	public void OnCloseClick()
	{
		Destroy(gameObject);
	}

	void OnDestroy()
	{
		GameEvent.GameEventObserver.SelectGood -= GetSelectHeadID;
		if (head_item_list != null)
		{
			head_item_list.Clear();
		}
		head_item_list = null;
		// Destroys the item container as well, along with the views under it.
		TorrirelUtilTool.Destroy(headItem_parent_go);
	}
}
