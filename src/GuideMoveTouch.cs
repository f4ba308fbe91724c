/*
 * Animates a pointer that slides repeatedly between two local positions as a movement hint.
 * ShowMoveHint activates the object and sets the endpoints and duration, and Update loops the
 * slide until that duration passes, then deactivates the object.
 */
using UnityEngine;

public class GuideMoveTouch : MonoBehaviour
{
	public Transform guideFromTrans;
	public Transform guideToTrans;
    public Transform guidePoint;

	public float moveTime;
	private float showTime = 0f;
	private float elapseTime = 0f;

	// Update is called once per frame
	void Update () {

		elapseTime += Time.deltaTime;
		if (elapseTime > showTime) 
		{
			HideMoveHint();
			return;
		}

		// The modulo restarts each pass: with moveTime 1 and 2.3 seconds elapsed, the pointer sits
		// 30% of the way along.
		float phashTime = elapseTime % moveTime;
		Vector3 posFrom = guideFromTrans.transform.localPosition;
		Vector3 posTo = guideToTrans.transform.localPosition;
		Vector3 posNow = Vector3.Lerp(posFrom, posTo, phashTime/moveTime);
		guidePoint.transform.localPosition = posNow;
	}

	public void ShowMoveHint(Vector3 posFrom, Vector3 posTo, float timeLength)
	{
		gameObject.SetActive(true);
		guideFromTrans.transform.localPosition = posFrom;
		guideToTrans.transform.localPosition = posTo;
		guidePoint.transform.localPosition = posFrom;
		elapseTime = 0f;
		showTime = timeLength;
	}

	public void HideMoveHint()
	{
		gameObject.SetActive(false);
	}
}
