/*
 * Shows a guide hint in one of four corner layouts. Only the matching text panel is shown and its
 * label filled; left-side directions show touchRObj, and right-side ones show touchLObj.
 */
using UnityEngine;

public class GuideHint : MonoBehaviour {
	public enum HintDir {
		eHD_None = 0,
		eHD_TL,
		eHD_TR,
		eHD_BL,
		eHD_BR,
	}
	
	public GameObject circleObj;
	
	public GameObject touchRObj;
	public GameObject touchLObj;
	
	public GameObject hintTextObjTL;
	public GameObject hintTextObjTR;
	public GameObject hintTextObjBL;
	public GameObject hintTextObjBR;
	
	public UILabel  labelTL;
	public UILabel  labelTR;
	public UILabel  labelBL;
	public UILabel  labelBR;

	public void showAs(HintDir dir, string text) {
		// eHD_None hides both touch objects and every text panel, and leaves all labels unchanged.
		touchRObj.SetActive((dir != HintDir.eHD_None) && (dir == HintDir.eHD_BL || dir == HintDir.eHD_TL));
		touchLObj.SetActive((dir != HintDir.eHD_None) && (dir == HintDir.eHD_BR || dir == HintDir.eHD_TR));
		
		hintTextObjTL.SetActive(dir == HintDir.eHD_TL);
		hintTextObjTR.SetActive(dir == HintDir.eHD_TR);
		hintTextObjBL.SetActive(dir == HintDir.eHD_BL);
		hintTextObjBR.SetActive(dir == HintDir.eHD_BR);
		
		switch (dir) {
		case HintDir.eHD_TL:
			labelTL.text = text;
			break;
		case HintDir.eHD_TR:
			labelTR.text = text;
			break;
		case HintDir.eHD_BL:
			labelBL.text = text;
			break;
		case HintDir.eHD_BR:
			labelBR.text = text;
			break;
		default:
			break;
		}
	}
}
