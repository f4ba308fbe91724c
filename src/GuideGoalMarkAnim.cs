/*
 * Greys the parent goal's label when the mark animation ends.
 */
using UnityEngine;

public class GuideGoalMarkAnim : MonoBehaviour {
	public void OnAnimEnd() {
		GuideGoal goal = transform.parent.GetComponent<GuideGoal>();
		goal.label.color = new Color(0.6f,0.6f,0.6f);
	}
}
