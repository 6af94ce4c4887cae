/// <summary>
/// Which wheels are driven: front, back or all.
/// </summary>
public enum JWheelDrive {
	Front = 0,
	Back = 1,
	All = 2
}
