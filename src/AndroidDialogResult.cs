/// <summary>
/// Results a dialog can return, from yes or no to rating outcomes.
/// </summary>
public enum AndroidDialogResult {
	YES = 0,
	NO = 1,
	RATED = 2,
	REMIND = 3,
	DECLINED = 4
}
