/*
 * Turns a horizontal swipe on this element into a page step on the linked NovicPanel. Pointer down
 * records the start position, and pointer up compares the x distance against move_max_num.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class NovicMovePanel : MonoBehaviour ,IPointerDownHandler, IPointerUpHandler{

	bool is_move_point;

	float move_max_num = 150f;

	Vector2 point_Down;

	public NovicPanel main_ui;

	// Use this for initialization
	void Start () {
		is_move_point = false;
	}

	// Update is called once per frame
	void Update () {

	}

	public void OnPointerUp(PointerEventData eventData)
	{
		if (is_move_point)
		{
			is_move_point = false;
			float move_x = eventData.position.x - point_Down.x;
			// A swipe right of more than 150 goes back a page (-1), and a swipe left of more than
			// 150 goes forward (1). Shorter swipes do nothing.
			if (move_x > move_max_num)
			{
				if (main_ui)
				{
					main_ui.OnArrowClick(-1);
				}
			} else if (move_x < (-1 * move_max_num))
			{
				if (main_ui) 
				{
					main_ui.OnArrowClick(1);
				}
			}
		}
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		is_move_point = true;
		point_Down = eventData.position;
	}
}
