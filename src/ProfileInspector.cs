/*
 * At Start, copies the Hero profile from this object and the monster profile from any AI in its
 * children; each field stays unset when its component is absent.
 */
using UnityEngine;

public class ProfileInspector : MonoBehaviour {

    [HideInInspector] public HeroProfile heroProfile;
    [HideInInspector] public MonsterProfileData monsterProfile;

    // Use this for initialization
	void Start () {
        //test hero
        Hero h = gameObject.GetComponent<Hero>();
        if (h != null)
        {
            heroProfile = h.getProfile();
        }
        //test monster
        AI ai = transform.GetComponentInChildren<AI>();
        if (ai != null)
        {
            monsterProfile = ai.getMonsterProfile();
        }
	}
}
