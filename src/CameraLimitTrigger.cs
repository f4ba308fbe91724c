/*
 * Keeps a position inside up to four limits set along this trigger's own right and forward axes,
 * and tells the main camera when a collider tagged "Hero" enters or leaves the trigger.
 * OnTriggerEnter and OnTriggerExit register and unregister this component with
 * ssMainCamera.Instance. limitPos projects the given offset onto each enabled direction and,
 * through limit, pulls targetPos back by any excess. OnDrawGizmos draws each enabled limit as a
 * red line in the editor.
 */
using UnityEngine;

public class CameraLimitTrigger : MonoBehaviour {

    public bool isLockRight;
    public float lockRightRange;
    public bool isLockLeft;
    public float lockLeftRange;
    public bool isLockForward;
    public float lockForwardRange;
    public bool isLockBack;
    public float lockBackRange;


    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Sides are checked in the order right, left, forward, back, and each enabled side changes
    /// targetPos in place, so several sides can apply in one call. Every side projects the same
    /// unchanged offset, so one side's correction does not affect the test for the next side.
    /// </summary>
    public void limitPos(ref Vector3 targetPos, Vector3 offset)
    {
        if (isLockRight)
        {
            limit(ref targetPos, offset, transform.right, ref lockRightRange);
        }

        if (isLockLeft)
        {
            limit(ref targetPos, offset, -transform.right, ref lockLeftRange);
        }

        if (isLockForward)
        {
            limit(ref targetPos, offset, transform.forward, ref lockForwardRange);
        }

        if (isLockBack)
        {
            limit(ref targetPos, offset, -transform.forward, ref lockBackRange);
        }
    }

    void OnTriggerEnter(Collider col)
    {
        //处理处罚的场景机关
        if (col.gameObject.tag == "Hero")
        {
            Logger.Log(col.name + " enter limit tirgger : " + name);
            ssMainCamera.Instance.limitTriggered(this);
        }
    }

    void OnTriggerExit(Collider col)
    {
        //处理处罚的场景机关
        if (col.gameObject.tag == "Hero")
        {
            Logger.Log(col.name + " leave limit tirgger : " + name);
            ssMainCamera.Instance.unlimitTriggered(this);
        }
    }

    void OnDrawGizmos()
    {
        Transform tr = transform;
        if(isLockRight)
        {
            Gizmos.color = Color.red;
            Vector3 pos = tr.localPosition + tr.right * lockRightRange;
            // The line is centred on the limit and spans the trigger's z scale. With
            // lockRightRange 3 and localScale.z 4, it runs from 2 units ahead to 2 units behind
            // the point 3 units to the right.
            Gizmos.DrawLine(pos + tr.forward * tr.localScale.z * 0.5f, pos - tr.forward * tr.localScale.z * 0.5f);
        }
        if(isLockLeft)
        {
            Gizmos.color = Color.red;
            Vector3 pos = tr.localPosition - tr.right * lockLeftRange;
            Gizmos.DrawLine(pos + tr.forward * tr.localScale.z * 0.5f, pos - tr.forward * tr.localScale.z * 0.5f);
        }
        if(isLockForward)
        {
            Gizmos.color = Color.red;
            Vector3 pos = tr.localPosition + tr.forward * lockForwardRange;
            Gizmos.DrawLine(pos + tr.right * tr.localScale.x * 0.5f, pos - tr.right * tr.localScale.x * 0.5f);
        }
        if(isLockBack)
        {
            Gizmos.color = Color.red;
            Vector3 pos = tr.localPosition - tr.forward * lockBackRange;
            Gizmos.DrawLine(pos + tr.right * tr.localScale.x * 0.5f, pos - tr.right * tr.localScale.x * 0.5f);
        }
    }

    /// <summary>
    /// targetPos moves only when the offset's projection onto dirNormal is greater than lockRange,
    /// and only by the excess, along -dirNormal. For example, a projection of 5 against a range of
    /// 3 pulls targetPos back 2 units, and a projection of 3 or less leaves it unchanged.
    /// </summary>
    private void limit(ref Vector3 targetPos, Vector3 offset, Vector3 dirNormal, ref float lockRange)
    {

        float length = Vector3.Dot(offset, dirNormal);
        if (length > lockRange)
        {
            Vector3 movebackDir = -dirNormal * (length - lockRange);
            targetPos = targetPos + movebackDir;
        }
    }
}
