using UnityEngine;

/// <summary>
/// A dying monster: it stops, plays its death for dieTime seconds, then leaves the field (back to its
/// pool, or hidden).
/// </summary>
public class MonsterDieMoveController : MonsterMoveController
{
    public float dieTime = 1.5f;

    private float dieLeft;
    private bool finished;

    public bool Finished
    {
        get { return finished; }
    }

    public void StartDie(HurtInfo hurtInfo)
    {
        dieLeft = dieTime;
        finished = false;
        Stop();
        MonsterAnimation anim = root.GetComponentInChildren<MonsterAnimation>();
        if (anim != null)
            anim.SetState(MonsterAnimation.AnimState.Die);
    }

    public void SyncUpdate()
    {
        if (finished)
            return;
        Stop();
        dieLeft -= GameUtil.getDeltaTime();
        if (dieLeft > 0f)
            return;
        finished = true;
        ssObjectPool pool = root.GetComponent<ssObjectPool>();
        if (pool != null)
            pool.Recycle();
        if (root.gameObject.activeSelf)
            root.gameObject.SetActive(false);
    }

    public void Reset()
    {
        finished = false;
        dieLeft = 0f;
    }

    public void OnAlloc()
    {
        Reset();
    }
}
