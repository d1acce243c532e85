/// <summary>
/// Notification kinds; Message is first, so it is the default value.
/// </summary>
public enum SA_EditorNotificationType {
		Message,
		Achievement,
		Leaderboards,
		Error
}
