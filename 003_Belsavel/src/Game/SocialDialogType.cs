/*
 * Kinds of social dialog: connect, inbox, asking for lives and invite.
 */
namespace Belsavel.Game 
{
public enum SocialDialogType 
{
	FBConnect,
	Inbox,
	AskForLives,
	Invite
}
}
