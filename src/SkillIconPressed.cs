/*
 * Forwards this object's press events to the parent's OnSkillIconPressed handler.
 */
using UnityEngine;

public class SkillIconPressed : MonoBehaviour {
	void OnPress(bool isPress) {
		transform.parent.gameObject.SendMessage("OnSkillIconPressed", isPress, SendMessageOptions.DontRequireReceiver);
	}
}
