/// <summary>
/// 查询类型
/// </summary>
public enum ASK_TYPE
{
    /// <summary>
    /// 反外挂登陆验证
    /// </summary>
    ASK_TYPE_LOGIN,
    /// <summary>
    /// 强制表示不上传邮件数据
    /// </summary>
    ASK_TYPE_MAIL,

    /// <summary>
    /// 强制表示上传邮件数据
    /// </summary>
    ASK_TYPE_MAIL_NEW,

    /// <summary>
    /// 获取分享信息
    /// </summary>
    ASK_TYPE_SHARED,
}
