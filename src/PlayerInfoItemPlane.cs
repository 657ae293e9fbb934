/*
 * Shows one past battle record in a list row. setInitData stores the record, loads the hero head,
 * sets the rank display and fills the skill slots. The string properties format the record's
 * fields for display and return empty strings while no record is set. Room type 2 shows a result
 * word in place of a rank number.
 */
using UnityEngine;
using com.braleza.proto;
using System.Collections.Generic;


public class PlayerInfoItemPlane : MonoBehaviour {

	// 战斗数据
	private Exploit exploit;

	// 排名底
	public GameObject ranking_id_go;

	// 英雄头像
	public UnityEngine.UI.Image ranking_head_icon_go;

	// 技能显示底
	public List<GameObject> show_skill_icon_list;

	// 技能等级
	public List<UnityEngine.UI.Text> show_skill_text_lv_list;

	// 排名文字
	public UnityEngine.UI.Text show_ranking_id;

	// 大乱斗第一底下金色背景
	public GameObject show_ranking_one_bj;
	/// <summary>
	/// 战斗是什么模式
	/// </summary>
	/// <returns></returns>
	public string item_text_model
	{
		get
		{
			// Room types 1 to 4 map to four mode names. Any other value gives an empty string.
			if (exploit != null)
			{
				if (exploit.roomTypeNum == 1)
				{
					return "大乱斗";
				}
				if (exploit.roomTypeNum == 2)
				{
					return "排位赛";
				}
				if (exploit.roomTypeNum == 4)
				{
					return "大逃杀";
				}
				if (exploit.roomTypeNum == 3)
				{
					return "无尽模式";
				}
			}
			return string.Empty;
		}
	}
	/// <summary>
	/// 战斗结束时间
	/// </summary>
	/// <returns></returns>
	public string item_text_time
	{
		get
		{
			// The time is read as milliseconds since 1970, and dividing by 1000 gives seconds. The
			// epoch base is converted to local time, so the formatted result is local.
			if (exploit != null && exploit.time > 0)
			{
				System.DateTime dtStart = new System.DateTime(1970,1,1,0,0,0,0).ToLocalTime();//当地时区
				System.DateTime dtEnd = dtStart.AddSeconds(exploit.time / 1000);
				
				return string.Format("{0:yyyy/M/d HH:mm:ss}" , dtEnd);
			}
			return string.Empty;
		}
	}
	/// <summary>
	/// 排名
	/// </summary>
	/// <returns></returns>
	public string item_text_rank
	{
		get
		{
			// Ranks 1 to 3 give an empty string, since setInitData shows a medal for ranks below
			// 4. Example: rank 5 of 20 players gives "5/20".
			if (exploit != null && exploit.roomRank > 3)
			{
				return string.Format("{0}/{1}" , exploit.roomRank , exploit.playerCount);
			}
			return string.Empty;
		}
	}
	/// <summary>
	/// 杀人个数
	/// </summary>
	/// <returns></returns>
	public string item_text_killcount
	{
		get
		{
			if (exploit != null)
			{
				return string.Format("{0}" , exploit.kill);
			}
			return string.Empty;
		}
	}
	/// <summary>
	/// 死亡个数
	/// </summary>
	/// <returns></returns>
	public string item_text_deadcount
	{
		get
		{
			if (exploit != null)
			{
				return string.Format("{0}" , exploit.deadNum);
			}
			return string.Empty;
		}
	}
	/// <summary>
	/// 金币个数
	/// </summary>
	/// <returns></returns>
	public string item_text_gold
	{
		get
		{
			if (exploit != null)
			{
				return string.Format("{0}" , exploit.gold);
			}
			return string.Empty;
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// 初始化数据
	/// </summary>
	public void setInitData(Exploit _data)
	{
		exploit = _data;

		string head_icon_path = string.Format("WestWorld/UI/HeroIcon/{0}" , TorrirelUtilTool.GetHeadIconNameID(exploit.heroId));
		ranking_head_icon_go.sprite = Resources.Load(head_icon_path , typeof(Sprite)) as Sprite;

		// For room type 2, rank 0 is a draw, 1 is a win and any other value is a loss. The medal
		// and the gold background are both hidden.
		if (exploit.roomTypeNum == 2)
		{
			ranking_id_go.SetActive(false);
			show_ranking_one_bj.SetActive(false);
			if (exploit.roomRank == 0)
			{
				show_ranking_id.text = "平局";
				show_ranking_id.color = new Color(0.43f , 0.616f , 0.612f);
			}else if (exploit.roomRank == 1)
			{
				show_ranking_id.text = "胜利";
				show_ranking_id.color = new Color(0.43f , 0.616f , 0.612f);
			}else{
				show_ranking_id.text = "失败";
				show_ranking_id.color = new Color(0.85f , 0.337f , 0.345f);
			}
		}else{
			show_ranking_one_bj.SetActive(exploit.roomRank == 1);
			show_ranking_id.text = string.Format("{0}" ,exploit.roomRank);
			// Ranks below 4 load a medal sprite named by the rank (rank 2 loads No_2) and use
			// white text. Higher ranks hide the medal and use a muted color.
			if (exploit.roomRank < 4)
			{
				ranking_id_go.SetActive(true);
				string medal_path = string.Format("WestWorld/UI/Button/No_{0}" , exploit.roomRank);
				ranking_id_go.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load(medal_path , typeof(Sprite)) as Sprite;
				show_ranking_id.color = new Color(1f , 1f , 1f);
			}else{
				ranking_id_go.SetActive(false);
				show_ranking_id.color = new Color(0.37f , 0.337f , 0.42f);
			}
		}
		
		for (int i = 0 ; i < show_skill_icon_list.Count ; i ++)
		{
			// Slots past the record's skill count are hidden. A skill id with no config data
			// yields an empty path, so its slot is hidden too.
			if (exploit.skills != null && i < exploit.skills.Count)
			{
				DataConfig.Skill item_skill_data = DataConfig.Skill.getData(exploit.skills[i]);
				string skill_icon_path = string.Empty;
				if (item_skill_data != null)
				{
					skill_icon_path = string.Format("WestWorld/UI/SkillIcon/{0}" , item_skill_data.icon);
				}
				if (string.IsNullOrEmpty(skill_icon_path))
				{
					show_skill_icon_list[i].SetActive(false);
				}else{
					show_skill_icon_list[i].GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load(skill_icon_path , typeof(Sprite)) as Sprite;
					show_skill_icon_list[i].SetActive(true);
				}
				// The level text is set only when a level exists at this index. Otherwise it keeps
				// whatever it showed before.
				if (exploit.skillLvs != null && i < exploit.skillLvs.Count)
				{
					show_skill_text_lv_list[i].text = string.Format("{0}" , exploit.skillLvs[i]);
				}
			}else{
				show_skill_icon_list[i].SetActive(false);
			}
		}
	}

	void OnDestroy()
	{
	}
}
