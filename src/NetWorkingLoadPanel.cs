/*
 * Shows a loading overlay whose text gains one to four trailing dots in a cycle, and hides it on
 * its own after enough ticks. ShowLoad sets the base text and resets the counters. Update advances
 * the dots each time more than time_max seconds have built up. HideLoad turns the overlay off, and
 * ForInst runs a callback on the instance that last ran Awake, if there is one.
 */
using UnityEngine;
using UnityEngine.UI;

public class NetWorkingLoadPanel : MonoBehaviour {

	public static NetWorkingLoadPanel instance;

	public GameObject networkingload_go;

	public Text load_text;

	float time_max = 1.0f;

	string [] show_count_str = new string[]{ ".", "..", "...", "...." };

	private string load_show_string;

	float time_count = 0;

	int load_show_count = 0;

	int time_load_number = 0;

	int time_load_number_max = 20;

	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start () {
	
	}

	public static void ForInst(HelperFunction.OneParamFunc<NetWorkingLoadPanel> func)
	{
		if (instance != null && func != null)
		{
			func(instance);
		}
	}

	// Update is called once per frame
	void Update () {

		time_count += Time.deltaTime;
		if (time_count > time_max)
		{
			time_count = 0;
			load_show_count ++;
			time_load_number ++;
			// With four suffixes the index runs 1, 2, 3, 0, 1, and so on. Because ShowLoad already
			// showed one dot, the first tick shows two dots.
			load_show_count = load_show_count % show_count_str.Length;
			load_text.text = string.Format("{0}{1}" , load_show_string , show_count_str[load_show_count]);
			// The check is strictly greater than 20, so the overlay closes on the 21st tick. With
			// time_max at 1 second, that is a little over 21 seconds after ShowLoad.
			if (time_load_number > time_load_number_max)
			{
	      		HideLoad ();
	      	}
		}
	}

	public void ShowLoad(string _text = "")
	{
		// A call while the overlay is already visible keeps the current text and counters, so a
		// new message is ignored.
		if (networkingload_go.activeSelf)
		{
			return;
		}
		if (string.IsNullOrEmpty(_text))
		{
			load_show_string = "正在加载中";
		}else{
			load_show_string = _text;
		}
		load_show_count = 0;
		time_count = 0;
		time_load_number = 0;
		load_text.text = string.Format("{0}." , load_show_string);
		networkingload_go.SetActive(true);
	}

	public void HideLoad()
	{
		time_load_number = 0;
		networkingload_go.SetActive(false);
	}

}
