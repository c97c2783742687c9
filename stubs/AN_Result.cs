// A stand-in for the Android plugin's result base class (the plugin is not here): it keeps the
// success flag that a result hands to it.
public class AN_Result {

	public bool IsSucceeded { get; private set; }

	public AN_Result(bool IsResultSucceeded) {
		IsSucceeded = IsResultSucceeded;
	}
}
