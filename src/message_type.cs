/// <summary>
/// Message kind codes: zero is a server-to-client game notification, one to four are attack
/// messages.
/// </summary>
public enum message_type
{
	msg_gameMessage                     = 0,        //传递游戏消息  notify协议(服-->客)

	msg_attack1							=1,
	msg_attack2							=2,
	msg_attack3							=3,
	msg_attack4							=4,
};
