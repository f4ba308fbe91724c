/*
 * Gives a monster's state controllers shared access to its AI, which is looked up on this object
 * or a parent and then cached, and to the unit's root and motor. Stop zeroes both walking and fast
 * (push-back) movement.
 */
using UnityEngine;

/// <summary>
/// Common part of a monster's state controllers: the monster's AI, its root object and motor.
/// </summary>
public class MonsterMoveController : MonoBehaviour
{
    private AI _ai;

    protected AI ai
    {
        get
        {
            if (_ai == null)
            {
                _ai = GetComponent<AI>();
                if (_ai == null)
                    _ai = GetComponentInParent<AI>();
            }
            return _ai;
        }
    }

    protected Transform root
    {
        // The unit root is the AI's parent; with no AI, or an AI without a parent, the
        // controller's own transform is used instead.
        get { return ai != null && ai.transform.parent != null ? ai.transform.parent : transform; }
    }

    protected FreeMovementMotor rootMotor
    {
        get { return ai != null ? ai.motor : null; }
    }

    protected void Stop()
    {
        FreeMovementMotor m = rootMotor;
        if (m != null)
        {
            m.movementDirection = Vector3.zero;
            m.fastMoveSpeed = 0f;
        }
    }
}
