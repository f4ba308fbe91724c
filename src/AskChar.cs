/// <summary>
/// Implicit numbering starts at 0 for success, so new codes must be appended.
/// </summary>
public enum ASKCHARLIST_RESULT
{
    ASKCHARLIST_SUCCESS = 0,			//角色列表成功
    ASKCHARLIST_OP_FAILS,				//角色列表失败
    ASKCHARLIST_SERVER_BUSY,			//服务器繁忙
    ASKCHARLIST_OP_TIMES,				//角色列表失败，服务器忙
    ASKCHARLIST_BANED,					//账户被封
};
public enum ASKCHARLOGIN_RESULT
{
    ASKCHARLOGIN_SUCCESS = 0,			//登陆成功
    /// <summary>
    /// Despite its list prefix, this is login result 1.
    /// </summary>
    ASKCHARLIST_WORLD_FULL,				//连接人数最多
    ASKCHARLOGIN_SERVER_BUSY,			//服务器忙
    ASKCHARLOGIN_LOADDB_ERROR,			//加载数据错误
    ASKCHARLOGIN_OP_TIMES,				//角色登录操作失败，服务器忙
    ASKCHARLOGIN_NOT_OWNER,				//不是此角色的所有者
    ASKCHARLOGIN_SERVER_STOP,			//服务器停止
	ASKCHARLOGIN_CHANGE_SCENE,			//切换场景
};

public enum ASKCREATECHAR_RESULT
{
    ASKCREATECHAR_SUCCESS = 0,			//角色创建成功
    ASKCREATECHAR_SERVER_BUSY,			//角色创建失败，服务器忙
    ASKCREATECHAR_OP_TIMES,				//角色创建操作失败，服务器忙
    ASKCREATECHAR_FULL,					//角色创建失败，角色满
    ASKCREATECHAR_SAME_NAME,			//角色名相同
    ASKCREATECHAR_OP_ERROR,				//操作错误
    ASKCREATECHAR_INTERNAL_ERROR,		//内部错误
    /// <summary>
    /// The name check also rejects sensitive words.
    /// </summary>
    ASKCREATECHAR_INVALID_NAME			//非法串(包括敏感词)
};
