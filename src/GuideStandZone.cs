/*
 * Marks a movement goal. When a collider with a Hero component enters, the zone counts one
 * "moveToPoint" goal, notifies the active tutorial controller, deactivates itself so it counts
 * once, and shows an optional arrival effect.
 */
using UnityEngine;

public class GuideStandZone : MonoBehaviour 
{
	
	public GameObject arriveEffect;

	void OnTriggerEnter(Collider other)
	{
		Hero hero = other.gameObject.GetComponent<Hero>();
		if (hero != null)
		{
			ssGuideMgr.Instance.goalContainer.gainGoalOnce("moveToPoint");

            // GuideFirstBattle is checked before GuideOpeningSequence. GuideNewFirstBattle is
            // checked on its own, so it is notified as well when present.
            if (GuideFirstBattle.Instance != null)
            {
                GuideFirstBattle.Instance.ArriveOnePoint();
            }
			else if (GuideOpeningSequence.Instance != null)
			{
				GuideOpeningSequence.Instance.ArriveOnePoint();
			}
            if (GuideNewFirstBattle.Instance != null)
            {
                GuideNewFirstBattle.Instance.ArriveOnePoint();
            }

            gameObject.SetActive(false);

            if (arriveEffect != null)
            {
                arriveEffect.SetActive(true);
            }
		}
	}


}
