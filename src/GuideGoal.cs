/*
 * Shows one guide objective: a label with an optional counter, and a dot that is swapped for a
 * mark when the count reaches its target. The container fills it through setText and counts
 * through gainOnce; showAnimEnd asks the parent container to reveal the next goal.
 */
using UnityEngine;

public class GuideGoal : MonoBehaviour {	
	public UISprite		 	bg;
	public UILabel		 	label;
	public UISprite			dot;
	public UISprite			mark;

	private string			goalStr;
	private int				goalNum;
	private int				currentNum;

	// 显示状态
	enum ShowingState{
		eSS_None 	 	= 0,
		eSS_Showup 	 	= 1,
		eSS_Finished 	= 2,
		eSS_End		 	= 3,
	}
	private ShowingState	state;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	// 设置文字
	public void setText(string text, int goal = 0) {
		// The counter suffix appears only for goals above 1: a goal of 3 gives "text 0/3", while 0
		// or 1 give the bare text.
		goalStr = text;
		goalNum = goal;

		label.color = Color.white;
		if (goal > 1) {
			label.text = string.Format("{0} {1}/{2}", goalStr, 0, goal);
		} else {
			label.text = goalStr;
		}
		currentNum = 0;
	}

	/// <summary>
	/// 完成一次目标
	/// </summary>
	public void gainOnce() {
		// Stops at goalNum, so extra calls do nothing. A goal of 0 never counts or finishes, and a
		// goal of 1 finishes on the first call without changing the text.
		if (currentNum < goalNum) {
			currentNum += 1;

			if (goalNum > 1) {
				label.text = string.Format("{0} {1}/{2}", goalStr, currentNum, goalNum);
			}

			if (currentNum == goalNum) {
				finishedOnce();
			}
		}
	}

	// 完成
	public void finishedOnce() {
		dot.gameObject.SetActive (false);
		mark.gameObject.SetActive (true);
	}

	// 回调函数
	public void showAnimEnd() {
		GuideGoalContainer container = transform.parent.GetComponent<GuideGoalContainer> ();
		container.showNextGoal ();
	}
}
