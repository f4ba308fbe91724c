using UnityEngine;

/// <summary>
/// The new first battle's boss (GuideNewFirstBattle.CreateGuideBoss): as its health falls it moves
/// the tutorial on (its first skill, the hit on the hero, the friends coming to help) and, once dead,
/// sends the tutorial on to the map. Its progress bar closes when the friends arrive.
/// </summary>
public class GuideBoss_Sepcial : MonoBehaviour
{
    public GameObject objProgress;                  // the boss's stage progress bar
    public float firstSkillHealthRate = 0.8f;       // health share at which the boss first releases its skill
    public float hurtHealthRate = 0.6f;             // ... hits the hero hard
    public float friendHealthRate = 0.4f;           // ... the friends come to help

    private Health health;
    private int stage;
    private int skillCount;

    void Start()
    {
        health = GetComponent<Health>();
        // Without its own bar the boss uses the HUD's boss head.
        if (objProgress == null && ssGameWorld.Instance.GameBattleHUD != null)
        {
            objProgress = ssGameWorld.Instance.GameBattleHUD.bossHead.gameObject;
            ssGameWorld.Instance.GameBattleHUD.bossHead.Show(gameObject, -1);
        }
    }

    void Update()
    {
        GuideNewFirstBattle guide = GuideNewFirstBattle.Instance;
        if (guide == null || health == null)
            return;

        float rate = health.health / health.maxHealth;
        if (stage == 0 && rate <= firstSkillHealthRate)
        {
            stage++;
            guide.PlayBossEffect();
            guide.BossFirstReleaseSkillDialog();
        }
        else if (stage == 1 && rate <= hurtHealthRate)
        {
            stage++;
            skillCount++;
            guide.OnBossHurt(skillCount);
            guide.HurtTakling();
        }
        else if (stage == 2 && rate <= friendHealthRate)
        {
            stage++;
            guide.FriendHeroComing(this);
        }
        else if (stage == 3 && health.dead)
        {
            stage++;
            guide.BattleToMap();
        }
    }

    public void CloseProsgress()
    {
        objProgress.SetActive(false);
    }
}
