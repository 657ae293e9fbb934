/*
 * Lets the player set a nickname and sex. Init subscribes to the player-info update event and
 * shows the stored sex (or the default 2) and the nickname. OnChangePlayerSex sends both values to
 * the server. The update event then runs GetUpNameAndSex, which shows a saved prompt, closes the
 * panel and requests fresh user active data. OnDestroy removes the subscription.
 */
using UnityEngine;
using UnityEngine.UI;
using GameEvent;

public class PlayerInfoChangeNameAndSex : TorrirelUIBase {

	public GameObject change_sex_female_go;

	public GameObject change_sex_male_go;

	public InputField selfdom_info_text;

	public GameObject animation_go;

	public override GameObject GetAnimationGo()
	{
		return animation_go;
	}

	private int change_sex = 2;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public override void Init(int _id)
	{
		// Reports the current gem and gold amounts through the shop BI call each time the panel
		// opens.
		MainSceneUI.Instance.setShopSdkBI("yb" , UserData.Instance.user.gem ,1, "earning" , "初始获得" , "基础数据" , "钻石");
		MainSceneUI.Instance.setShopSdkBI("gold" , UserData.Instance.user.gold ,1, "earning" , "初始获得" , "基础数据" , "金币");
		GameEventObserver.UpDatePlayerInfoUser += GetUpNameAndSex;
		// The stored sex is shown; a user with none yet gets the default.
		OnSetSex(UserData.Instance.user.sex != 0 ? UserData.Instance.user.sex : change_sex);
		selfdom_info_text.text = UserData.Instance.user.nickname;
		TorrirelUtilTool.setNewUserGuideNum(UserData.Instance.user.uid , GameConst.NewUserGuideCode.CheckInlongin_Panel , true);
	}

	public override void RefreshData()
	{
	}

	public void GetUpNameAndSex(GameEventArgs args)
	{
		// Unity's overloaded comparison treats a destroyed object as null, so a leftover handler
		// removes itself instead of touching the UI.
		if (gameObject == null)
		{
			GameEventObserver.UpDatePlayerInfoUser -= GetUpNameAndSex;
			return;
		}
		TorrirelUIManager.instance.addPrompt("基本信息已保存");
		MainSceneUI.Instance.setSdkRoleChoiceBI("创角", 54);
		TorrirelUIManager.instance.ExitUI();
		UserMessagesSender.Instance.SendGetUserActiveData();
	}

	public void OnSetSex(int _sex)
	{
		change_sex = _sex;
		// The choice goes straight into the user data, before anything is sent to the server.
		UserData.Instance.user.sex = change_sex;
		// Only 1 shows the male marker. Any other value, including the default 2, shows the female
		// marker.
		change_sex_female_go.SetActive(change_sex != 1);
		change_sex_male_go.SetActive(change_sex == 1);
	}


	public void OnChangePlayerSex()
	{
		// An empty name is refused, nothing is sent, and the field reverts to the stored nickname.
		if (!string.IsNullOrEmpty(selfdom_info_text.text))
		{
			UserData.Instance.user.nickname = selfdom_info_text.text;
			UserMessagesSender.Instance.SendUpNameAndSexDateUser(selfdom_info_text.text , change_sex);
		}else{
			TorrirelUIManager.instance.addPrompt("昵称不能为空");
			selfdom_info_text.text = UserData.Instance.user.nickname;
		}
	}

	public void RandomName()
	{
		// The random name is stored in user data at once, but reaches the server only through
		// OnChangePlayerSex.
		UserData.Instance.user.nickname = UserData.Instance.GenRandomName();
		selfdom_info_text.text = UserData.Instance.user.nickname;
	}

	void OnDestroy()
	{
		GameEventObserver.UpDatePlayerInfoUser -= GetUpNameAndSex;
	}
}
