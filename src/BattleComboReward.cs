/*
 * Gives every player hero an attack bonus that grows with the current combo count. A singleton is
 * created from a prefab on first access, and Init hooks IncreaseAtk into the before-damage
 * delegates of each player hero. Each frame, Update reads the combo count, picks the factor from
 * levelTable and shows or hides the bonus on the combo UI. The hooks then scale each hit's attack
 * values by that factor.
 */
using UnityEngine;

public class BattleComboReward : MonoBehaviour
{
  	private static string prefabPath = "Objects/BattleObject/BattleComboReward";
    private static BattleComboReward instance;
    public float AtkIncreaseFactor
    {
        get
        {
            return atkIncreaseFactor;
        }
    }
    public static BattleComboReward Instance
    {
        get
        {
            
            // Init runs only when this getter creates the object, so an instance that already
            // exists never hooks the heroes.
            if (instance == null)
            {
                CreateObject();
                instance.Init();
            }
            return instance;
        }
    }
    private ComboAdded comboUI;
    private ComboAdded ComboUI
    {
        get
        {
            if (comboUI == null)
            {
                comboUI = ssGameWorld.Instance.GameUI.GetComponent<ComboAdded>();
            }
            return comboUI;
        }
    }

    public static BattleComboReward CreateObject()
    {
        Object obj = Resources.Load(prefabPath);
        GameObject go = (GameObject)Object.Instantiate(obj);
        instance = go.GetComponent<BattleComboReward>();
        return instance;
    }

    void Awake()
    {
        instance = this;    
    }

    void OnDestroy()
    {
        // The static reference is cleared only if it points at this object, so destroying a
        // duplicate keeps the live singleton.
        if (instance == this)
        {
            instance = null;
        }
    }

    public void Init()
    {
        // Player slots 0 to 3 are read, and a null hero is skipped in ApplyToHero.
        for (int i = 0; i < 4; i++)
        {
            Hero hero = ssGameWorld.Instance.GetPlayerHero(i);
            ApplyToHero(hero);
        }
        
    }

    private void ApplyToHero(Hero hero)
    {
        if (hero != null)
        {
            HurtDelegateInfo info = HurtDelegateInfo.CreateInfo(this.IncreaseAtk, HurtDelegateType.HDT_BeforeDamage);
            hero.playerAttackController.hurtDelegateInfos.Add(info);
        }
    }

    void Update()
    {
       
        if (ssComboMgr.Instance != null)
        {
            SetFactor(ssComboMgr.Instance.ComboNumber);
            SetUI();
        }
        
    }

    private void SetFactor(int comboNumber)
    {
        atkIncreaseFactor = 0;
        if (comboNumber > 0)
        {
            for (int i = 0; i < levelTable.Length; i++)
            {
                if (comboNumber >= levelTable[i].standardLine)
                {
                    atkIncreaseFactor = levelTable[i].attackIncreseFactor;
                }
            }
        }        
    }

    private void SetUI()
    {  
        if (ComboUI == null)
        {
            return;
        }
     
        if (atkIncreaseFactor > float.Epsilon)
        {
            ComboUI.ShowComboReward(true);
            ComboUI.SetRewardNumber(atkIncreaseFactor);
        }
        else
        {
            ComboUI.ShowComboReward(false);
        }
    }

    void IncreaseAtk(HurtDelegateParame param)
    {
        if (atkIncreaseFactor > float.Epsilon)
        {
            DamageValueInfo damageInfo = param.hurtInfo.damageValueInfo;
            // A factor of 0.2 multiplies physical and magical attack by 1.2 before damage is
            // worked out.
            damageInfo.phyAtkValue *= (1 + atkIncreaseFactor);
            damageInfo.magAtkValue *= (1 + atkIncreaseFactor);
        }

    }

    public ComboLevelTable[] levelTable;
    private float atkIncreaseFactor;
}
