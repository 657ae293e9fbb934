/*
 * One selectable head icon in a list. initData loads the icon and marks the item as chosen when
 * its id matches PlayerInfoPlane's change_head_id. onSelectID makes this item the chosen one,
 * clears the custom head URL and has PlayerInfoPlane refresh its items.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerInfoHeadItem : MonoBehaviour {

	public Image item_icon;

	public GameObject item_butt_go;

	public GameObject item_right_go;

	private int item_id;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void initData(int _id)
	{
		item_id = _id;
		string icon_path = string.Format("WestWorld/UI/HeroIcon/{0}_1" , TorrirelUtilTool.GetHeadIconNameID(item_id));
		// Because of the as-cast, a path with no Sprite in Resources leaves the image's sprite
		// null.
		item_icon.sprite = Resources.Load(icon_path , typeof(Sprite)) as Sprite;
		item_right_go.SetActive(PlayerInfoPlane.Instance.change_head_id == item_id);
		item_butt_go.SetActive(PlayerInfoPlane.Instance.change_head_id != item_id);
	}

	public void onSelectID()
	{
		PlayerInfoPlane.Instance.change_head_id = item_id;
		PlayerInfoPlane.Instance.change_head_url_str = string.Empty;
		PlayerInfoPlane.Instance.OnSelectHead();
	}

	/// <summary>
	/// Refreshes the marks without reloading the icon.
	/// </summary>
	public void RefreshHeadId()
	{
		// While a URL head is chosen, no built-in icon is marked as selected.
		if (string.IsNullOrEmpty(PlayerInfoPlane.Instance.change_head_url_str))
		{
			item_right_go.SetActive(PlayerInfoPlane.Instance.change_head_id == item_id);
			item_butt_go.SetActive(PlayerInfoPlane.Instance.change_head_id != item_id);
		}else{
			item_right_go.SetActive(false);
			item_butt_go.SetActive(true);
		}
	}
}
