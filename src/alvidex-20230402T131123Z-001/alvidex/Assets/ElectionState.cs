// Idle first: until the player opens the conversation, no key moves it on.
public enum ElectionState
{
	/// <summary>
	/// Idle is 0, the default, so a new field starts there.
	/// </summary>
	Idle, BeforeFirstChoice, FirstChoice, AfterFirstChoice, Object, AfterObject, SecondChoice, AfterSecondChoice
}
