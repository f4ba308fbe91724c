/// <summary>
/// A reply to a request: the request's callback reads it. A skill raise's answer (type 7) raises the
/// skill of the slot asked in the hero's data, and on the hero screen its row and icon.
/// </summary>
public class GCManipulateHeroRetHandler
{
	public static uint Execute (GCManipulateHeroRet pPacket)
	{
		HeroProfile hero = Singleton<PlayerProfile>.Instance.getHeroProfile ((int)pPacket.GetGUID ().GetLowSection ());
		int slot = pPacket.GetIndex ();
		if (pPacket.GetType () == (int)ManipulateProtoType.E_MP_HeroSkillIntens && hero != null && hero.skillDict.ContainsKey (slot)) {
			hero.skillDict [slot]++;
			if (UIHeroInfo.Instance != null && Singleton<PlayerProfile>.Instance.SelectedHeroId == hero.heroId) {
				UIHeroInfo.Instance.skillRows [slot - 1].upgradeSkillDelegate ();
				UIHeroInfo.Instance.skillToggles [slot - 1].UpdateSkillLevel (0);
				UIHeroInfo.Instance.skillToggles [slot - 1].PlayVFX ();
			}
		}
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
