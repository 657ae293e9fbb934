/*
 * Shows a paged guide for one of four modes, picked at Init from the main scene UI's next prompt
 * id. setInitList parks every page but the first at x 1366 and shows the first page marker.
 * OnArrowClick, which swipes also call, clamps the page index to 0..2, updates the markers and
 * tweens the current mode's pages into place. The panel also keeps a per-user toggle in
 * PlayerPrefs, which shows or hides prompt_go, and a new-user guide overlay.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class NovicPanel : TorrirelUIBase {

	public GameObject newUserGuide_go;

	private int guide_time_count;

	public static NovicPanel instance;

	public GameObject prompt_go;

	private string NovicShowPrompt_str;

	private int is_show_prompt;

	public List<GameObject> conglin_list_go;

	public List<GameObject> Melee_list_go;

	public List<GameObject> endLess_list_go;

	public List<GameObject> survival_list_go;

	public List<GameObject> page_list_img;

	private int mode_type;

	public GameObject animation_go;

	public override GameObject GetAnimationGo()
	{
		return animation_go;
	}

	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public override void Init(int _id)
	{
		// The key includes the uid, so each user on a device keeps their own toggle. An unset key
		// reads as 0, so prompt_go starts hidden.
		NovicShowPrompt_str = string.Format("NovicShowPrompt{0}" ,  UserData.Instance.user.uid);
		mode_type = MainSceneUI.Instance.getNextPromptId();
		is_show_prompt = PlayerPrefs.GetInt(NovicShowPrompt_str);
		prompt_go.SetActive(is_show_prompt == 1);
		setInitList();

		guide_time_count = 0;
		// 新手引导
		newUserGuide_go.SetActive(TorrirelUtilTool.getIsGuideNum(UserData.Instance.user.uid, GameConst.NewUserGuideCode.Novice_Panel));
		// When the novice guide overlay is shown, the guide entry for the battle scene panel is
		// set with false.
		if (newUserGuide_go.activeSelf)
		{
			TorrirelUtilTool.setNewUserGuideNum(UserData.Instance.user.uid, GameConst.NewUserGuideCode.BattleSceneUI_Panel, false);	
		}
	}

	public override void RefreshData()
	{
	}

	public void OnCloseclick()
	{
		newUserGuide_go.SetActive(false);
		TorrirelUIManager.instance.ExitUI();
	}

	/// <summary>
	/// The panel exits before the main scene UI is asked for the next prompt.
	/// </summary>
	public void OnNextClick()
	{
		newUserGuide_go.SetActive(false);
		TorrirelUIManager.instance.ExitUI();
		MainSceneUI.Instance.nextPromptClick();
	}

	public void setInitList()
	{
		// The page index is reset on every Init, so reopening the panel always starts at the first
		// page.
		page_id = 0;
		for (int i = 1 ; i < conglin_list_go.Count ; i ++)
		{
			// Pages from index 1 on are parked at x 1366, the page width MoveItemX uses, so they
			// wait off to the right until tweened in.
			conglin_list_go[i].gameObject.transform.localPosition = new Vector3(1366f , conglin_list_go[i].gameObject.transform.localPosition.y , 0);
		}
		for (int i = 1 ; i < Melee_list_go.Count ; i ++)
		{
			Melee_list_go[i].gameObject.transform.localPosition = new Vector3(1366f , Melee_list_go[i].gameObject.transform.localPosition.y , 0);
		}
		for (int i = 1 ; i < endLess_list_go.Count ; i ++)
		{
			endLess_list_go[i].gameObject.transform.localPosition = new Vector3(1366f , endLess_list_go[i].gameObject.transform.localPosition.y , 0);
		}
		for (int i = 1 ; i < survival_list_go.Count ; i ++)
		{
			survival_list_go[i].gameObject.transform.localPosition = new Vector3(1366f , survival_list_go[i].gameObject.transform.localPosition.y , 0);
		}

		// Page 0 of each list is moved back to x 0 here. This needs at least one entry in each
		// list.
		conglin_list_go[0].gameObject.transform.localPosition = new Vector3(0 , conglin_list_go[0].gameObject.transform.localPosition.y , 0);
		Melee_list_go[0].gameObject.transform.localPosition = new Vector3(0 , Melee_list_go[0].gameObject.transform.localPosition.y , 0);
		endLess_list_go[0].gameObject.transform.localPosition = new Vector3(0 , endLess_list_go[0].gameObject.transform.localPosition.y , 0);
		survival_list_go[0].gameObject.transform.localPosition = new Vector3(0 , survival_list_go[0].gameObject.transform.localPosition.y , 0);

		for (int i = 0 ; i < page_list_img.Count ; i ++)
		{
			page_list_img[i].SetActive(i == page_id);
		}
	}

	public void OnOffShowNovicClick()
	{
		// The value flips between 0 and 1 and is saved at once, so the choice lasts across
		// sessions.
		if (is_show_prompt == 0)
		{
			is_show_prompt = 1;
		}else{
			is_show_prompt = 0;
		}
		PlayerPrefs.SetInt(NovicShowPrompt_str , is_show_prompt);
		prompt_go.SetActive(is_show_prompt == 1);
	}

	int page_id;

	/// <summary>
	/// Only the sign of _add_count matters. Zero leaves page_id as it is but still refreshes the
	/// markers and replays the tweens.
	/// </summary>
	public void OnArrowClick(int _add_count)
	{
		if (_add_count < 0)
		{
			if (page_id > 0)
			{
				page_id--;
			}
		} else if (_add_count > 0)
		{
			// The upper bound of 2 is fixed, so no more than three pages are reachable, whatever
			// the list sizes.
			if (page_id < 2)
			{
				page_id ++;
			}
		}
		for (int i = 0 ; i < page_list_img.Count ; i ++)
		{
			page_list_img[i].SetActive(i == page_id);
		}
		MoveItemX();
	}

	public void MoveItemX()
	{
		// 0 animates Melee_list_go, 1 endLess_list_go, 2 conglin_list_go and 3 survival_list_go.
		// Any other value moves nothing, although setInitList resets all four lists.
		switch (mode_type)
		{
		case 0:
			for (int i = 0 ; i < Melee_list_go.Count ; i ++)
			{
				// Page i goes to (i - page_id) * 1366, the width the pages are parked at. With
				// page_id 1, pages land at -1366, 0 and 1366.
				Melee_list_go[i].GetComponent<RectTransform>().DOLocalMoveX((i - page_id) *  1366f , 0.3f , false).SetEase(Ease.OutCubic).Play();
			}
			break;
		case 1:
			for (int i = 0 ; i < endLess_list_go.Count ; i ++)
			{
				endLess_list_go[i].GetComponent<RectTransform>().DOLocalMoveX((i - page_id) *  1366f , 0.3f , false).SetEase(Ease.OutCubic).Play();
			}
			break;
		case 2:
			for (int i = 0 ; i < conglin_list_go.Count ; i ++)
			{
				conglin_list_go[i].GetComponent<RectTransform>().DOLocalMoveX((i - page_id) *  1366f , 0.3f , false).SetEase(Ease.OutCubic).Play();
			}
			break;
		case 3:
			for (int i = 0 ; i < survival_list_go.Count ; i ++)
			{
				survival_list_go[i].GetComponent<RectTransform>().DOLocalMoveX((i - page_id) *  1366f , 0.3f , false).SetEase(Ease.OutCubic).Play();
			}
			break;
		}
	}
}
