/// <summary>
/// Holds five achievement id strings as compile-time constants, numbered 1 to 5.
/// </summary>
public static class GPGSIds {
	public const string achievement_5 = "ACHIEVEMENT_5_ID";
	public const string achievement_1 = "ACHIEVEMENT_1_ID";
	public const string achievement_2 = "ACHIEVEMENT_2_ID";
	public const string achievement_3 = "ACHIEVEMENT_3_ID";
	public const string achievement_4 = "ACHIEVEMENT_4_ID";
	}
