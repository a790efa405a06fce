/*
 * Decides whether one item is unlocked by comparing a single statistic, chosen by
 * requirementString, with requirementAmount. Each call also copies the current count into
 * progress, rebuilds infoString for display, and raises progressed when progress exceeds
 * oldProgress. Subscriber and unique-crush counts come from GameManager statics. Specific-item
 * counts come from a per-item character string saved in PlayerPrefs. The other statistics come
 * from DataCollection integer data. Nothing here writes oldProgress, so the code that reads
 * progressed has to set it between calls for the comparison to mean anything.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Each requirement is a component whose inspector-set fields configure the check, and whose
/// progress and infoString fields are refreshed as a side effect of ThisItemIsUnlocked.
/// </summary>
public class ItemUnlockRequirement : MonoBehaviour
{
	/// <summary>
	/// Selects the statistic to test. Null means no requirement, so the item counts as unlocked. A
	/// string that matches no branch leaves the result false and progress and infoString unchanged.
	/// </summary>
	public string requirementString;
	/// <summary>
	/// Overwritten by whichever branch matches, so any value set in the inspector is replaced on
	/// the first matching call.
	/// </summary>
	public string infoString;
	/// <summary>
	/// Threshold reached with &gt;=, so an amount of 0 unlocks at once for any count-based branch.
	/// For SPECIFICITEM it is the count each listed item must reach on its own, not a total.
	/// </summary>
	public int requirementAmount;
	/// <summary>
	/// Stored as an int but compared with the float oldProgress, so the comparison is exact for
	/// whole counts.
	/// </summary>
	public int progress;
	/// <summary>
	/// Read only by the SPECIFICITEM branch, where every entry must pass and the first entry also
	/// supplies the displayed progress.
	/// </summary>
	public List<GameObject> requiredItemsToBeCrushed;
	public Sprite requirementImage;
	/// <summary>
	/// Only ever set to true here, never back to false, so it stays raised until other code clears
	/// it.
	/// </summary>
	public bool progressed;
	/// <summary>
	/// Baseline that progress is compared against to detect an increase.
	/// </summary>
	public float oldProgress;
	public bool visualItemShowColor;

	/// <summary>
	/// Branches are separate ifs rather than else-ifs, but the strings are distinct, so at most one
	/// runs. For example, with SUBSCRIBERS, an amount of 500 and 320 subscribers, it returns false,
	/// progress becomes 320 and infoString becomes "GET 500 SUBSCRIBERS".
	/// </summary>
	public bool ThisItemIsUnlocked ()
	{
		// Starts locked, so only a satisfied branch, or a null requirementString, can return true.
		bool unlocked = false;

		if (requirementString != null)
		{
			if (requirementString == "SUBSCRIBERS")
			{
				if (GameManager.subscribers >= requirementAmount)
					unlocked = true;

				progress = GameManager.subscribers;
				infoString = "GET " + requirementAmount.ToString () + " SUBSCRIBERS";
			}
			
			if (requirementString == "TOTALITEMS")
			{
				// Counts unique items, which is why the prompt says "UNIQUE ITEMS".
				if (GameManager.amountOfCrushedItemsTotalIndependent >= requirementAmount)
					unlocked = true;
				
				// A purchased collection unlocks its matching tier whatever the crush count. For
				// example, with an amount of 60, 45 unique crushes and hasPurchasedCollection3
				// set, the item is unlocked. An amount outside these four values can only be
				// reached by crushing.
				if (requirementAmount == 30 && GameManager.hasPurchasedCollection2)
					unlocked = true;
				if (requirementAmount == 60 && GameManager.hasPurchasedCollection3)
					unlocked = true;
				if (requirementAmount == 100 && GameManager.hasPurchasedCollection4)
					unlocked = true;
				if (requirementAmount == 140 && GameManager.hasPurchasedCollection5)
					unlocked = true;
				
				progress = GameManager.amountOfCrushedItemsTotalIndependent;
				infoString = "CRUSH " + requirementAmount.ToString () + " UNIQUE ITEMS";
			}
			
			if (requirementString == "SPECIFICITEM")
			{
				// Assumes success and lets any failing item veto it, so the result is true only
				// when every listed item passes.
				unlocked = true;
				
				foreach (GameObject item in requiredItemsToBeCrushed)
				{
					// An item that has not been destroyed fails at once. Its saved count is read
					// only when it has been destroyed.
					if (GameManager.gameInstance.IsRequestedItemDestroyed (item) == false)
						unlocked = false;
					else
					{
						//the item is destroyed, so let's get the amount and see how that compares to our requirements
						// The saved string holds one character per item, indexed by the item's
						// position in all objects; that character is converted back to a count, so
						// the string must be at least as long as that index or this throws.
						int characterAmount = DataCollection.dataInstance.ReturnValueFromCharacters ((PlayerPrefs.GetString ("ItemAmountSave")) [GameManager.gameInstance.GetRequestedItemIndexInAllObjects (item)].ToString ());

						// Each destroyed item is checked on its own. With an amount of 3, counts
						// of 5 and 2 give locked, because the second item falls short even though
						// the sum is 7.
						if (characterAmount < requirementAmount)
							unlocked = false;
					}
				}
				//we need to display progress here too
				// Progress shows only the first listed item's count, and indexing [0] throws on an
				// empty list even though the loop above already passed.
				progress = DataCollection.dataInstance.ReturnValueFromCharacters ((PlayerPrefs.GetString ("ItemAmountSave")) [GameManager.gameInstance.GetRequestedItemIndexInAllObjects (requiredItemsToBeCrushed [0])].ToString ());
				infoString = "CRUSH " + requirementAmount.ToString () + " SPECIFIC ITEMS";
			}

			if (requirementString == "FREEZESUSED")
			{
				if (DataCollection.GetIntegerData (DataCollection.extrasFreezesUsed) >= requirementAmount)
					unlocked = true;

				progress = DataCollection.GetIntegerData (DataCollection.extrasFreezesUsed);
				infoString = "USE " + requirementAmount.ToString () + " FREEZES";
			}
			
			if (requirementString == "SLOWMOTIONS")
			{
				if (DataCollection.GetIntegerData (DataCollection.extrasSlowmotionCrushes) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.extrasSlowmotionCrushes);
				infoString = "CRUSH " + requirementAmount.ToString () + " ITEMS IN SLOW MOTION";
			}
			
			if (requirementString == "BOMBS")
			{
				if (DataCollection.GetIntegerData (DataCollection.extrasBombs) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.extrasBombs);
				infoString = "PRESS " + requirementAmount.ToString () + " BOMBS";
			}
			
			if (requirementString == "REPAIRCLICKS")
			{
				if (DataCollection.GetIntegerData (DataCollection.extrasRepairClicks) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.extrasRepairClicks);
				infoString = "REPAIR YOUR GEAR " + requirementAmount.ToString () + " TIMES";
			}
			
			if (requirementString == "DIAMONDS")
			{
				if (DataCollection.GetIntegerData (DataCollection.currencyTotalEarnedDiamonds) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.currencyTotalEarnedDiamonds);
				infoString = "COLLECT " + requirementAmount.ToString () + " DIAMONDS";
			}
			
			if (requirementString == "REACTIONS")
			{
				if (DataCollection.GetIntegerData (DataCollection.extrasReactions) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.extrasReactions);
				infoString = "COLLECT " + requirementAmount.ToString () + " REACTIONS";
			}
			
			if (requirementString == "VIEWS")
			{
				if (DataCollection.GetIntegerData (DataCollection.overViewAllTimeViews) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.overViewAllTimeViews);
				infoString = "GET " + requirementAmount.ToString () + " TOTAL VIEWS";
			}
			
			if (requirementString == "STREAK")
			{
				// Unlocks on the highest streak ever reached but reports the current streak as
				// progress. With a record of 12, a current streak of 4 and an amount of 10, the
				// result is unlocked while progress shows 4.
				if (DataCollection.GetIntegerData (DataCollection.commentsHighestStreak) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.commentsCurrentStreak);
				// The empty string only forces string concatenation, so the text starts with the
				// number.
				infoString = "" + requirementAmount.ToString () + " CORRECT RATES IN A ROW";
			}
			
			if (requirementString == "COLLABORATIONS")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsCollaborations) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsCollaborations);
				infoString = "MAKE " + requirementAmount.ToString () + " COLLABORATIONS";
			}
			
			if (requirementString == "TOY")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsToyCrushes) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsToyCrushes);
				infoString = "CRUSH " + requirementAmount.ToString () + " TOYS";
			}
			
			if (requirementString == "FOOD")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsFoodCrushes) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsFoodCrushes);
				infoString = "CRUSH " + requirementAmount.ToString () + " FOODS";
			}

			if (requirementString == "HOUSE")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsHouseCrushes) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsHouseCrushes);
				infoString = "CRUSH " + requirementAmount.ToString () + " HOUSE ITEMS";
			}

			if (requirementString == "EXPLOSIVE")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsExplosiveCrushes) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsExplosiveCrushes);
				infoString = "CRUSH " + requirementAmount.ToString () + " EXPLOSIVES";
			}

			if (requirementString == "ELECTRONICS")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsElectronicsCrushes) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsElectronicsCrushes);
				infoString = "CRUSH " + requirementAmount.ToString () + " ELECTRONICS";
			}

			if (requirementString == "SPORT")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsSportCrushes) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsSportCrushes);
				infoString = "CRUSH " + requirementAmount.ToString () + " SPORT ITEMS";
			}

			if (requirementString == "CLOTHING")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsClothingCrushes) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsClothingCrushes);
				// Clothing counts are labelled "ACCESSORIES" to the player, and the same label
				// appears in CLOTHINGSTREAK.
				infoString = "CRUSH " + requirementAmount.ToString () + " ACCESSORIES";
			}

			if (requirementString == "TOYSTREAK")
			{
				// Like the other streak branches below, this tests the stored record for the
				// unlock and shows the live in-a-row count as progress. Progress can therefore
				// drop back after a broken run while the item stays unlocked.
				if (DataCollection.GetIntegerData (DataCollection.itemsToyCrushesInArowRecord) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsToyCrushesInArow);
				infoString = "CRUSH " + requirementAmount.ToString () + " TOYS IN A ROW";
			}

			if (requirementString == "FOODSTREAK")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsFoodCrushesInArowRecord) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsFoodCrushesInArow);
				infoString = "CRUSH " + requirementAmount.ToString () + " FOODS IN A ROW";
			}

			if (requirementString == "HOUSESTREAK")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsHouseCrushesInArowRecord) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsHouseCrushesInArow);
				infoString = "CRUSH " + requirementAmount.ToString () + " HOUSE ITEMS IN A ROW";
			}

			if (requirementString == "EXPLOSIVESTREAK")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsExplosiveCrushesInArowRecord) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsExplosiveCrushesInArow);
				infoString = "CRUSH " + requirementAmount.ToString () + " EXPLOSIVES IN A ROW";
			}

			if (requirementString == "ELECTRONICSSTREAK")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsElectronicsCrushesInArowRecord) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsElectronicsCrushesInArow);
				infoString = "CRUSH " + requirementAmount.ToString () + " ELECTRONICS IN A ROW";
			}

			if (requirementString == "SPORTSTREAK")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsSportCrushesInArowRecord) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsSportCrushesInArow);
				infoString = "CRUSH " + requirementAmount.ToString () + " SPORT ITEMS IN A ROW";
			}

			if (requirementString == "CLOTHINGSTREAK")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsClothingCrushesInArowRecord) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsClothingCrushesInArow);
				infoString = "CRUSH " + requirementAmount.ToString () + " ACCESSORIES IN A ROW";
			}

			if (requirementString == "FAILEDCRUSH")
			{
				// Failed crushes count toward an unlock just as successful ones do in the next
				// branch.
				if (DataCollection.GetIntegerData (DataCollection.itemsFailedCrushes) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsFailedCrushes);
				infoString = "FAIL " + requirementAmount.ToString () + " CRUSHES";
			}

			if (requirementString == "SUCCESSFULCRUSH")
			{
				if (DataCollection.GetIntegerData (DataCollection.itemsSuccessfulCrushes) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsSuccessfulCrushes);
				infoString = "" + requirementAmount.ToString () + " SUCCESSFUL CRUSHES";
			}

			if (requirementString == "TRENDINGCRUSHES")
			{
				// Reads a trending-crush counter that is separate from the triple-trend counter
				// used by HOTVIDEOS.
				if (DataCollection.GetIntegerData (DataCollection.itemsTrendingCrushes) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsTrendingCrushes);
				infoString = "CRUSH " + requirementAmount.ToString () + " TRENDING ITEMS";
			}

			if (requirementString == "REROLL")
			{
				if (DataCollection.GetIntegerData (DataCollection.extrasRerollUsed) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.extrasRerollUsed);
				infoString = "REROLL " + requirementAmount.ToString () + " TIMES";
			}

			if (requirementString == "HOTVIDEOS")
			{
				// Tests the triple-trend crush count while showing the player the wording "HOT
				// VIDEOS".
				if (DataCollection.GetIntegerData (DataCollection.itemsTripleTrendCrushes) >= requirementAmount)
					unlocked = true;
				
				progress = DataCollection.GetIntegerData (DataCollection.itemsTripleTrendCrushes);
				infoString = "MAKE " + requirementAmount.ToString () + " HOT VIDEOS";
			}
		}
		else
			unlocked = true;

		// Runs after any branch, including the null case, where progress keeps whatever value it
		// had before. With oldProgress at 3 and progress now 5, progressed becomes true. If
		// progress is equal or lower, the flag keeps its previous value.
		if (progress > oldProgress)
			progressed = true;

		// The caller gets only the bool, and reads progress, infoString and progressed from the
		// fields afterwards.
		return unlocked;
	}
}
