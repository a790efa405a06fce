/*
 * Names the saved game stats and reads them back from PlayerPrefs. Awake stores the instance in
 * dataInstance. GameManager.IsRequestedItemDestroyed reaches ReturnValueFromCharacters through
 * that instance to decode one character of "ItemAmountSave". GetIntegerData reads a single counter
 * by its key constant.
 */
using UnityEngine;

/// <summary>
/// Reads the saved game stats. Each key below is the name of a PlayerPrefs key.
/// </summary>
public class DataCollection : MonoBehaviour
{
	/// <summary>
	/// Stays null until a DataCollection has been added, so any decoding through it needs one in
	/// the scene first; the last one added replaces earlier ones.
	/// </summary>
	public static DataCollection dataInstance;

	/// <summary>
	/// The string values are the stored key names, so changing a value's text leaves data saved
	/// under the old text unread.
	/// </summary>
	public const string extrasFreezesUsed = "extrasFreezesUsed";
	public const string extrasSlowmotionCrushes = "extrasSlowmotionCrushes";
	public const string extrasBombs = "extrasBombs";
	public const string extrasRepairClicks = "extrasRepairClicks";
	public const string currencyTotalEarnedDiamonds = "currencyTotalEarnedDiamonds";
	public const string extrasReactions = "extrasReactions";
	public const string overViewAllTimeViews = "overViewAllTimeViews";
	public const string commentsHighestStreak = "commentsHighestStreak";
	public const string commentsCurrentStreak = "commentsCurrentStreak";
	public const string itemsCollaborations = "itemsCollaborations";
	public const string itemsToyCrushes = "itemsToyCrushes";
	public const string itemsFoodCrushes = "itemsFoodCrushes";
	public const string itemsHouseCrushes = "itemsHouseCrushes";
	public const string itemsExplosiveCrushes = "itemsExplosiveCrushes";
	public const string itemsElectronicsCrushes = "itemsElectronicsCrushes";
	public const string itemsSportCrushes = "itemsSportCrushes";
	public const string itemsClothingCrushes = "itemsClothingCrushes";
	public const string itemsToyCrushesInArowRecord = "itemsToyCrushesInArowRecord";
	public const string itemsToyCrushesInArow = "itemsToyCrushesInArow";
	public const string itemsFoodCrushesInArowRecord = "itemsFoodCrushesInArowRecord";
	public const string itemsFoodCrushesInArow = "itemsFoodCrushesInArow";
	public const string itemsHouseCrushesInArowRecord = "itemsHouseCrushesInArowRecord";
	public const string itemsHouseCrushesInArow = "itemsHouseCrushesInArow";
	public const string itemsExplosiveCrushesInArowRecord = "itemsExplosiveCrushesCrushesInArowRecord";
	public const string itemsExplosiveCrushesInArow = "itemsExplosiveCrushesInArow";
	public const string itemsElectronicsCrushesInArowRecord = "itemsElectronicsCrushesInArowRecord";
	public const string itemsElectronicsCrushesInArow = "itemsElectronicsCrushesInArow";
	public const string itemsSportCrushesInArowRecord = "itemsSportCrushesInArowRecord";
	public const string itemsSportCrushesInArow = "itemsSportCrushesInArow";
	public const string itemsClothingCrushesInArowRecord = "itemsClothingCrushesInArowRecord";
	public const string itemsClothingCrushesInArow = "itemsClothingCrushesInArow";
	public const string itemsFailedCrushes = "itemsFailedCrushes";
	public const string itemsSuccessfulCrushes = "itemsSuccessfulCrushes";
	public const string itemsTrendingCrushes = "itemsTrendingCrushes";
	public const string extrasRerollUsed = "extrasRerollUsed";
	public const string itemsTripleTrendCrushes = "itemsTripleTrendCrushes";

	/// <summary>
	/// The characters of "ItemAmountSave" in the order of the counts they stand for.
	/// </summary>
	private const string amountCharacters = "0123456789abcdefghijklmnopqrstuvwxyz";

	void Awake()
	{
		dataInstance = this;
	}

	/// <summary>
	/// The integer saved under the key, 0 where none is.
	/// </summary>
	public static int GetIntegerData(string key)
	{
		// A missing key, or one holding a string, reads as 0.
		return PlayerPrefs.GetInt(key);
	}

	/// <summary>
	/// The count that one character of "ItemAmountSave" stands for: '0' to '9' for 0 to 9, then 'a'
	/// onwards for 10 and up.
	/// </summary>
	public int ReturnValueFromCharacters(string character)
	{
		// The position in amountCharacters is the count: '7' gives 7, 'b' gives 11, 'z' gives 35.
		// The comparison is ordinal, so an uppercase 'B' or any other character outside the table
		// gives -1, and IsRequestedItemDestroyed then reports the item as not crushed.
		return amountCharacters.IndexOf(character, System.StringComparison.Ordinal);
	}
}
