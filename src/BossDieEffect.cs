using UnityEngine;

/// <summary>
/// The slow-down flourish at the end of an arena fight: it plays for effectTime seconds, then reports
/// finished.
/// </summary>
public class BossDieEffect : MonoBehaviour
{
    public float effectTime = 2.0f;

    private float timeLeft;
    private bool playing;
    private bool finished;

    public bool IsFinish
    {
        get { return finished; }
    }

    public void EffectBegin()
    {
        playing = true;
        finished = false;
        timeLeft = effectTime;
    }

    void Update()
    {
        if (!playing)
            return;
        timeLeft -= Time.deltaTime;
        if (timeLeft <= 0f)
        {
            playing = false;
            finished = true;
        }
    }
}
