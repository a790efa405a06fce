/// <summary>
/// Wear of the five press parts, from 100 (new) down to 0, and the frame and table levels.
/// </summary>
public static class Collection
{
	public static float crusherDurability = 100;
	public static float frameDurability = 100;
	public static float gearDurability = 100;
	public static float tableDurability = 100;
	public static float pumpDurability = 100;
	public static int currentFrameLevel = 1;
	public static int currentTableLevel = 1;

	/// <summary>
	/// True while any part is under 25, the threshold of its alert.
	/// </summary>
	public static bool CheckIfAnyPartIsCloseToBreaking()
	{
		return crusherDurability < 25f || frameDurability < 25f || gearDurability < 25f || tableDurability < 25f || pumpDurability < 25f;
	}
}
