/// <summary>
/// Implicit values from 0 are sent to the server, so the order must be kept.
/// </summary>
enum ASK_MESSAGE_TYPE
{
   ASK_MESSAGE_SEND = 0,       //发送消息给邮箱
   ASK_MESSAGE_READ,           //查询邮件内容
   ASK_MESSAGE_REMOVE,         //删除邮件
}
