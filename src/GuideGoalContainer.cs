/*
 * Fills a fixed array of goal slots in order and maps each key to its slot for progress updates.
 * Goals are revealed one at a time: ShowAll activates the first, and each goal's showAnimEnd calls
 * showNextGoal.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuideGoalContainer : MonoBehaviour {

	public GuideGoal[] goals;
	
	// servcie auto register goals
	private Dictionary<string, GuideGoal> goalDict = new Dictionary<string, GuideGoal>();
	
	// number of goals which will be displayed
	private int needShowGoalNum;
	
	// shown goals
	private int currentShownGoalNum;

	public bool hasAnyGoal() {
		return needShowGoalNum > 0;
	}

	// 添加新的目标
	public void addGoal(string goalKey, string goalText, int goalNum) {
		// Goals beyond the slot count are dropped. The slot index is the count already added. A
		// duplicate key makes Dictionary.Add throw after the slot's text has been set.
		if (goalDict.Count >= goals.Length) {
			return;
		}
		int index = goalDict.Count;
		goals [index].setText (goalText, goalNum);
		goalDict.Add (goalKey, goals [index]);
		needShowGoalNum += 1;
	}

	/// <summary>
	/// clear all registed goals
	/// </summary>
	public void clearAllGoals() {
		goalDict.Clear ();
		needShowGoalNum = 0;
		currentShownGoalNum = 0;
	}

	// 展示目标
	public void ShowAll() {
		currentShownGoalNum = 0;
		if (currentShownGoalNum < needShowGoalNum) {
			goals [currentShownGoalNum].gameObject.SetActive (true);
		}
	}

	// 隐藏之前显示的目标
	public void HidePreGoal() {
		for (int i = 0; i <= currentShownGoalNum - 1; i++) {
			goals [i].gameObject.SetActive (false);
		}
	}

	// show next goal
	public void showNextGoal() {
		currentShownGoalNum += 1;
		if (currentShownGoalNum < needShowGoalNum) {
			goals [currentShownGoalNum].gameObject.SetActive (true);
		}
	}

	// 隐藏所有
	public void hideAll() {
		// Clears the registrations and resets every slot's dot, mark and visibility, so that the
		// slots can be filled again.
		clearAllGoals ();
		foreach(GuideGoal guide in goals) {
			guide.dot.gameObject.SetActive(true);
			guide.mark.gameObject.SetActive(false);
			guide.gameObject.SetActive(false);
		}
	}

	public void gainGoalOnce(string goalKey) {
		// Unknown keys are ignored.
		if (goalDict.ContainsKey (goalKey)) {
			goalDict[goalKey].gainOnce();
		}
	}
}
