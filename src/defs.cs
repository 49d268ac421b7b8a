public class defs {

	/// <summary>
	/// How a spotter moves while idle.
	/// </summary>
	public enum AI_TYPE {
		COP = 1, // random walking back and forth a little
		COP_WHO_PATROLS = 2 // two-point walking
	}
}
