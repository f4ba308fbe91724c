public enum LoadingType
{
	LoadingType_Normal,
	LoadingType_Network
}
