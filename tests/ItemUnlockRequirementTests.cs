/*
 * Checks ThisItemIsUnlocked for each kind of requirement against saved data. Counter kinds read a
 * PlayerPrefs key, SPECIFICITEM reads the listed items' characters in "ItemAmountSave", TOTALITEMS
 * reads the purchased collections, and streaks read their record. progress and infoString are
 * asserted only after a call.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ItemUnlockRequirementTests : SceneTest
{
	/// <summary>
	/// No items are listed here; the SPECIFICITEM test sets requiredItemsToBeCrushed itself.
	/// </summary>
	private static ItemUnlockRequirement Requirement(string kind, int amount)
	{
		ItemUnlockRequirement requirement = new GameObject("Unlock").AddComponent<ItemUnlockRequirement>();
		requirement.requirementString = kind;
		requirement.requirementAmount = amount;
		return requirement;
	}

	[Fact]
	public void CounterKindUnlocksAtItsAmount()
	{
		ItemUnlockRequirement requirement = Requirement("BOMBS", 5);
		PlayerPrefs.SetInt(DataCollection.extrasBombs, 4);
		Assert.False(requirement.ThisItemIsUnlocked());
		Assert.Equal(4, requirement.progress);
		Assert.Equal("PRESS 5 BOMBS", requirement.infoString);
		PlayerPrefs.SetInt(DataCollection.extrasBombs, 5);
		Assert.True(requirement.ThisItemIsUnlocked());
	}

	[Fact]
	public void SpecificItemNeedsEveryListedItemCrushedItsAmount()
	{
		GameObject game = new GameObject("Game");
		GameManager gameManager = game.AddComponent<GameManager>();
		game.AddComponent<DataCollection>();
		GameObject can = new GameObject("Can");
		GameObject box = new GameObject("Box");
		gameManager.allObjects = new List<GameObject> { new GameObject("Vase"), can, box };
		ItemUnlockRequirement requirement = Requirement("SPECIFICITEM", 11);
		requirement.requiredItemsToBeCrushed = new List<GameObject> { can, box };

		// Vase reads '5', Can 'b' (11) and Box '9'; Box under 11 keeps it locked even though
		// progress shows 11. With "0bc" both listed items reach 11 and 12 and it unlocks; with
		// "00c" Can's 0 sets progress to 0.
		PlayerPrefs.SetString("ItemAmountSave", "5b9");
		Assert.False(requirement.ThisItemIsUnlocked());
		Assert.Equal(11, requirement.progress);
		Assert.Equal("CRUSH 11 SPECIFIC ITEMS", requirement.infoString);
		PlayerPrefs.SetString("ItemAmountSave", "0bc");
		Assert.True(requirement.ThisItemIsUnlocked());
		PlayerPrefs.SetString("ItemAmountSave", "00c");
		Assert.False(requirement.ThisItemIsUnlocked());
		Assert.Equal(0, requirement.progress);
	}

	[Fact]
	public void PurchasedCollectionUnlocksTotalItemsOnlyAtItsExactAmount()
	{
		// With no collection bought, 30 stays locked; collection 2 unlocks 30 but neither 31 nor
		// 60, which collection 3 unlocks.
		ItemUnlockRequirement requirement = Requirement("TOTALITEMS", 30);
		Assert.False(requirement.ThisItemIsUnlocked());
		GameManager.hasPurchasedCollection2 = true;
		Assert.True(requirement.ThisItemIsUnlocked());
		requirement.requirementAmount = 31;
		Assert.False(requirement.ThisItemIsUnlocked());
		requirement.requirementAmount = 60;
		Assert.False(requirement.ThisItemIsUnlocked());
		GameManager.hasPurchasedCollection3 = true;
		Assert.True(requirement.ThisItemIsUnlocked());
	}

	[Fact]
	public void StreakUnlocksOnItsRecordWhileProgressShowsTheCurrentRun()
	{
		ItemUnlockRequirement requirement = Requirement("TOYSTREAK", 5);
		// The record of 5 meets the amount and unlocks it while progress reads the current run of
		// 2; a current run of 5 with a record of 4 does not unlock it.
		PlayerPrefs.SetInt(DataCollection.itemsToyCrushesInArowRecord, 5);
		PlayerPrefs.SetInt(DataCollection.itemsToyCrushesInArow, 2);
		Assert.True(requirement.ThisItemIsUnlocked());
		Assert.Equal(2, requirement.progress);
		PlayerPrefs.SetInt(DataCollection.itemsToyCrushesInArowRecord, 4);
		PlayerPrefs.SetInt(DataCollection.itemsToyCrushesInArow, 5);
		Assert.False(requirement.ThisItemIsUnlocked());
	}

	[Fact]
	public void NoRequirementIsUnlocked()
	{
		// A null kind counts as unlocked.
		Assert.True(Requirement(null, 5).ThisItemIsUnlocked());
	}
}
