/*
 * Two input modes; VoiceActivity is 0, the value of an unset field.
 */
namespace Discord
{
	public enum InputModeType
	{
		VoiceActivity,
		PushToTalk
	}
}
