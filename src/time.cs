/// <summary>
/// Formats the level clocks.
/// </summary>
public static class time
{
	public static string ToHourseMinutesSeconds(float seconds)
    {
		float secs = seconds % 60;

		// The cast applies before dividing, so this is integer division: 125.7 seconds gives 125 /
		// 60 = 2 minutes.
		int minutes = (int) seconds/60;

    	// Seconds are truncated, so 125.7 gives "02:05".
    	return  ToDualDigit(minutes) + ":" + ToDualDigit((int)secs);
    }

    public static string ToDualDigit(int value)
    {
        // Any value below 10 gets a leading zero, including negatives.
        if (value < 10) return "0" + value;
        return string.Empty + value;
    }
}
