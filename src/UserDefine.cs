/// <summary>Fixed lengths of the protocol's name fields.</summary>
public static class UserDefine
{
    public const int ROLE_NAME_MAX_LEN = 32;
    public const int UNION_BRIEF_LEN = 8;
}
