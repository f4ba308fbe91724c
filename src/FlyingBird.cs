/*
 * Flies a bird object back and forth across a circle around a settable center at the center's
 * height. Each path runs between two opposite points of the circle. Start and each arrival pick a
 * new path, place the bird at its start and turn it toward the end. Update then moves it toward
 * the end at flyingSpeed.
 */
using UnityEngine;

public class FlyingBird : MonoBehaviour {
    private enum FlyingState{
        eFS_Waiting,
        eFS_Flying,
    };

    public GameObject birdsObj;
    public float flyingTime;
    public float flyingSpeed;
    
    private FlyingState state;
    private Vector3 circleCenterPosition = Vector3.zero;
    private Vector3 beginPos;
    private Vector3 endPos;
    private float elapsedTime;
    
	// Use this for initialization
	void Start () {
        calculateNewFlyingPos();
        startFlying();
	}
	
	// Update is called once per frame
	void Update () {
        switch (state)
        {
            case FlyingState.eFS_Waiting:
            {
                elapsedTime -= Time.deltaTime;
                if(elapsedTime < 0)
                {
                    calculateNewFlyingPos();
                    startFlying();
                }
            }
            break;
            case FlyingState.eFS_Flying:
            {
                // MoveTowards never overshoots endPos, so the bird lands exactly on it and the
                // arrival check below can pass.
                float distance = flyingSpeed * Time.deltaTime;
                Vector3 currentPos = birdsObj.transform.localPosition;
                Vector3 newPos = Vector3.MoveTowards(currentPos, endPos, distance);
                birdsObj.transform.localPosition = newPos;

                Vector3 toEndPos = endPos - newPos;
                // On arrival a new random path is picked at once, so flight never pauses.
                if(toEndPos.magnitude < 0.001)
                {
                    calculateNewFlyingPos();
                    startFlying();
                }
            }
            break;
            default:
            break;
        }
	}

    public void setCenterPosition(Vector3 pos)
    {
        // Read only when the next path is picked, so the change shows after the current flight
        // ends.
        circleCenterPosition = pos;
    }

    private void calculateNewFlyingPos()
    {
        // The normalized random direction, scaled to half the path length, gives an offset from
        // the center. For example, flyingTime 4 and flyingSpeed 5 give length 20 and offset 10, so
        // one flight covers 20 units in 4 seconds.
        Vector2 v2Pos = Random.insideUnitCircle;
        v2Pos.Normalize();
        float totalLen = flyingTime * flyingSpeed;
        v2Pos.Scale(new Vector2(totalLen* 0.5f, totalLen * 0.5f));

        beginPos = new Vector3(circleCenterPosition.x - v2Pos.x, circleCenterPosition.y, circleCenterPosition.z - v2Pos.y);
        endPos = new Vector3(circleCenterPosition.x + v2Pos.x, circleCenterPosition.y, circleCenterPosition.z + v2Pos.y);
    }

    private void startWaiting()
    {
    }
    private void startFlying()
    {
        birdsObj.transform.localPosition = beginPos;
        // endPos is a local position, so it is turned into world space before LookAt.
        Vector3 worldTargetPos = this.transform.TransformPoint(endPos);
        birdsObj.transform.LookAt(worldTargetPos);
        state = FlyingState.eFS_Flying;
    }
}
