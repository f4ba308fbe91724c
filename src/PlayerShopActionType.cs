/// <summary>Shop actions of CGPlayerShopAction.</summary>
public enum PlayerShopActionType
{
	EM_PLAYERSHOP_ACTION_NORMAL = 0,
}
