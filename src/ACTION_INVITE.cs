/// <summary>A guild invite and the invited player's answers (CGInvite / GCInvite type byte).</summary>
public enum ACTION_INVITE
{
	INVITE_REQUEST,
	ACCEPT_INVITE_REPLY,
	REFUSE_INVITE_REPLY,
	OUTTIME_INVITE_REPLY,
}
