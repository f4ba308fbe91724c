/// <summary>Hero operations whose CGManipulateHero body differs from the item-list form.</summary>
public enum HERO_MANIPULATE_TYPE
{
	MANTYPE_MIX = 1,
	MANTYPE_QUICKMIX = 2,
	MANTYPE_FINALEQUIP = 3,
	MANTYPE_SKIN = 4,
	MANTYPE_RECOVER = 5,
	MANTYPE_CREATENEIGHBOUR = 19,    // the quick rest (MANIPULATEHERO_RESTORE_ENERY) sends its hero list in this form
}
