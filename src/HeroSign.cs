/*
 * Attaches a marker effect under player-camp heroes. AddHeroSign instantiates the sign prefab, and
 * Init parents it and its effect to the hero. Each frame, Update shows the effect permanently in
 * arena modes, hides it while the hero is really dead or invisible, and otherwise shows it on
 * every player-camp hero except the world's own player hero.
 */
using UnityEngine;

/// <summary>
/// 主角标志
/// </summary>
public class HeroSign : MonoBehaviour
{
	static string selfPrefabPath = "Objects/BattleObject/HeroSign";

	public GameObject effectPrefab;
	
	Hero hero;
	Health health;
	GameObject effectObj;

	bool isAlwaysShow = false; // 竞技场一直显示

	public static void AddHeroSign( Hero _hero )
	{
		if(ssGameWorld.IsPlayerCamp(_hero.gameObject))
		{
			GameObject prefab = Resources.Load<GameObject>(selfPrefabPath);
			GameObject go = Object.Instantiate(prefab) as GameObject;
			HeroSign sign = go.GetComponent<HeroSign>();
			if(sign!=null)
			{
				sign.Init(_hero);
			}
			else
			{
				Logger.LogError("Create HeroSign failure!!");
			}
		}
	}

	public void Init( Hero _hero)
	{
		hero = _hero;
		health = hero.gameObject.GetComponent<Health>();

		transform.parent = hero.gameObject.transform;
		transform.localPosition = new Vector3(0f, 0.1f, 0f);

		if(effectPrefab != null)
		{
			effectObj = Object.Instantiate(effectPrefab) as GameObject;
			if(effectObj==null)
			{
				Logger.LogError("Create effect failure!!");
			}
			effectObj.transform.parent = transform;
			effectObj.transform.localPosition = new Vector3(0f, 0.1f, 0f);
		}

		if( ssGameWorld.Instance.gameplayType == GamePlayType.ARENA || ssGameWorld.Instance.gameplayType == GamePlayType.TOPARENA )
			isAlwaysShow = true;
	}

	void Update ()
	{
		if(effectObj == null)
			return;

		if( isAlwaysShow ) // 竞技场一直显示
		{
			effectObj.SetActive(true);
			return;
		}

		// 英雄消失的时候
		bool vis = !health.realDead && health.IsVisible; // 有可能其它地方调用隐身（如Escape）
		if( !vis )
		{
			effectObj.SetActive(false);
			return;
		}
		
		// 主角不显示，其他显示
		if( effectObj.activeSelf && ssGameWorld.Instance.PlayerHero == hero )
		{
			effectObj.SetActive(false);
		}
		else if( ! effectObj.activeSelf && ssGameWorld.Instance.PlayerHero != hero )
		{
			effectObj.SetActive(true);
		}
	}
}
