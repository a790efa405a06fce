/*
 * Central sound player: Awake publishes this instance through the static soundInstance, and other
 * scripts call its small methods to fire clips. Most effects use PlayOneShot on the shared audio
 * source, so they layer instead of cutting each other off; repair, reaction and tutorial clips
 * have their own sources. Multi-clip effects are timed by coroutines on this component. The random
 * reaction pickers also publish matching good and bad comment strings in static fields, and repair
 * pitch and the first start reaction depend on Collection, GameManager and PlayerPrefs state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SoundManager : MonoBehaviour {
    /// <summary>
    /// Set in Awake; until then it is null, and calls through it throw NullReferenceException. If
    /// several SoundManagers wake, the last one replaces the others.
    /// </summary>
    public static SoundManager soundInstance;

    public AudioSource audio;
    /// <summary>
    /// Kept separate because RepairSounds changes its pitch; other effects played here would be
    /// pitched too.
    /// </summary>
    public AudioSource repairAudiosource;
    public AudioSource reactionSource;

    public AudioClip curtainShowSound;
    public AudioClip curtainHideSound;
    public AudioClip clickSound;
    public AudioClip addMoneySound;
    public AudioClip addSubSound;
    public AudioClip addDiamondSound;

    public AudioClip repairSoundMetal;
    public AudioClip repairSoundWood;

    public AudioClip correctAnswer;
    public AudioClip wrongAnswer;

    public AudioClip nextDaySound;

    public AudioClip successfulCrushSound;
    public AudioClip failedCrushSound;

    public AudioClip touchCurtainSound;
    public AudioClip gearBreakSound;

    public AudioClip eventAudio;

    public AudioClip startSoundClip;


    



	public AudioClip bombReaction;

	/// <summary>
	/// Paired by index with the two comment lists below: comment i belongs to clip i. Those lists
	/// need at least as many entries as this one, or the lookup in PlayRandomReactionBoring throws.
	/// </summary>
	public List<AudioClip> reactionSoundsBoring;
	public List<string> reactionSoundsBoringCommentsGood;
	public List<string> reactionSoundsBoringCommentsBad;

	/// <summary>
	/// Has no comment lists, so picking from it leaves the previous reaction's selected comments in
	/// place.
	/// </summary>
	public List<AudioClip> reactionSoundsPanCake;

	public List<AudioClip> reactionSoundsExplosion;
	public List<string> reactionSoundsExplosionCommentsGood;
	public List<string> reactionSoundsExplosionCommentsBad;

	public List<AudioClip> reactionSoundsVatDaFaak;

	/// <summary>
	/// Element 0 is the clip forced on the first start and in cheat builds; its comments sit at
	/// index 0 of the lists below.
	/// </summary>
	public List<AudioClip> startReactions;
	public List<string> startReactionCommentsGood;
	public List<string> startReactionCommentsBad;

	/// <summary>
	/// Comments of the most recent Boring, Explosion or Start reaction. They are null until one of
	/// those runs and are shared by every instance.
	/// </summary>
	public static string selectedReactionCommentGood;
	public static string selectedReactionCommentBad;



    public AudioClip swoosh;
    public AudioClip acceptMail;
    public AudioClip declineMail; 

    public AudioClip haaalleluja;
    public AudioClip repairFull;

    public AudioClip claimReward;
    public AudioClip purchaseSound;

    public AudioClip plop1;
    public AudioClip plop2;
    public AudioClip plop3;
    public AudioClip plop4;
    public AudioClip plop5;

    public AudioClip popUpSound;
    public AudioClip midGameDiamond;
    public AudioClip finalRepairTouchSound;
    public AudioClip freeze;
    public AudioClip unFreeze;
    public ParticleSystem unFreezeParticles;

    public AudioClip extraViewsAndStuff;

    public AudioClip gainStreak;
    public AudioClip loseStreak;
    public AudioClip rerollAudio;

    public List<AudioClip> tutorialSpeaks;
    public AudioSource tutorialSpeakSource;


    public AudioClip startSlowMotion;
    public AudioClip endSlowMotion;

    public AudioClip pressureRelease1;
    public AudioClip pressureRelease2;

    public ParticleSystem pressure1particles;
    public ParticleSystem pressure2particles;

    public AudioClip confirmOrder;
    public AudioClip declineOrder;
    public AudioClip claimOrder;

    public AudioClip brirarioRepairSwooshi;
    public AudioClip brirarioRepairClonkki;

    void Awake()
    {
        soundInstance = this;
    }




    public void PressureReleaseSound1function()
    {
        audio.PlayOneShot(pressureRelease1, 0.5f);
        pressure1particles.Play();
    }
    /// <summary>
    /// Layers both pressure clips at once, each at half volume, but plays only the second particle
    /// system.
    /// </summary>
    public void PressureReleaseSound2function()
    {
        audio.PlayOneShot(pressureRelease2, 0.5f);
        audio.PlayOneShot(pressureRelease1, 0.5f);
        pressure2particles.Play();
    }



    public void ConfirmOrderFunction()
    {
        audio.PlayOneShot(confirmOrder, 1f);
    }
    public void DeclineOrderFunction()
    {
        audio.PlayOneShot(declineOrder, 1f);
    }
    public void ClaimOrderFunction()
    {
        audio.PlayOneShot(claimOrder, 1f);
    }






    public void StartSlowMotionFunction()
    {
        audio.PlayOneShot(startSlowMotion, 1f);
    }

    public void EndSlowMotionFunction()
    {
        audio.PlayOneShot(endSlowMotion, 1f);
    }

    /// <summary>
    /// Plays the clip at that index on the tutorial source; an index outside the list throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public void TutorialSpeaks(int clip)
    {
        tutorialSpeakSource.PlayOneShot(tutorialSpeaks[clip], 1f);
    }



    public void RerollSoundFunction()
    {
        audio.PlayOneShot(rerollAudio, 1f);
    }

    public void DailyReportExtraViewsAndSubs()
    {
        audio.PlayOneShot(extraViewsAndStuff, 1f);
    }


    public void CollectTreasureChestSoundFunction()
    {
        audio.PlayOneShot(haaalleluja, 1f);
    }

    public void FreezeSoundFunction()
    {
        audio.PlayOneShot(freeze, 1f);
    }
    public void UnFreezeSoundFunction()
    {
        audio.PlayOneShot(unFreeze, 1f);
        unFreezeParticles.Play();
    }
    public void FinalRepairTouchFunction()
    {
        audio.PlayOneShot(finalRepairTouchSound, 1f);
    }

    public void MidGameDiamondFunction()
    {
        audio.PlayOneShot(midGameDiamond, 1f);
    }

    public void PopUpSoundFunction()
    {
        audio.PlayOneShot(popUpSound, 0.7f);
    }

    /// <summary>
    /// Returns at once; the plops play over the following frames in this component's coroutine.
    /// </summary>
    public void ItemSlotAppearSoundFunction(int amountOfSlots)
    {
        StartCoroutine(ItemSlotAppearSoundOrder(amountOfSlots));
    }

    /// <summary>
    /// plop1 always plays, even for zero or negative amounts, and each further plop needs amount of
    /// at least its number, spaced 0.19 s apart; amounts above five behave like five. For amount 3:
    /// plop1 at 0 s, plop2 at 0.19 s, plop3 at 0.38 s. Deactivating or destroying the GameObject
    /// stops the sequence where it is.
    /// </summary>
    IEnumerator ItemSlotAppearSoundOrder(int amount)
    {
        float waitTime = 0.19f;
        audio.PlayOneShot(plop1, 1f);
        yield return new WaitForSeconds(waitTime);
        if (amount >= 2)
        {
            audio.PlayOneShot(plop2, 1f);
            yield return new WaitForSeconds(waitTime);
        }
        if (amount >= 3)
        {
            audio.PlayOneShot(plop3, 1f);
            yield return new WaitForSeconds(waitTime);
        }
        if (amount >= 4)
        {
            audio.PlayOneShot(plop4, 1f);
            yield return new WaitForSeconds(waitTime);
        }
        if (amount >= 5)
        {
            audio.PlayOneShot(plop5, 1f);
            yield return new WaitForSeconds(waitTime);
        }

    }



    public void PurchaseSoundFunction()
    {
        audio.PlayOneShot(purchaseSound, 1f);
    }

    public void ClaimRewardSoundFunction()
    {
        audio.PlayOneShot(claimReward, 1f);
    }

    public void RepairAllToFullSound()
    {
        StartCoroutine(RepairAllToFullOrder());
    }

    IEnumerator RepairAllToFullOrder()
    {
        audio.PlayOneShot(repairFull, 1f);

        yield return new WaitForSeconds(1.4f);
    }

    public void AcceptMailSoundFunction()
    {
        StartCoroutine(AcceptMailOrder());
    }

    /// <summary>
    /// Timeline: swoosh at 0 s, hallelujah at 0.2 s, a second swoosh at 1.2 s and the diamond sound
    /// at 1.5 s. The sequence stops early if the GameObject is deactivated.
    /// </summary>
    IEnumerator AcceptMailOrder()
    {
        audio.PlayOneShot(swoosh, 0.7f);
        yield return new WaitForSeconds(0.2f);
        audio.PlayOneShot(haaalleluja, 1f);

        yield return new WaitForSeconds(1f);
        audio.PlayOneShot(swoosh, 0.7f);
        yield return new WaitForSeconds(0.3f);

        audio.PlayOneShot(addDiamondSound, 1f);




    }

    public void DeclineMailSoundFunction()
    {
        audio.PlayOneShot(declineMail, 1f);
    }


    public void SwitchSoundFunction()
    {
        audio.PlayOneShot(swoosh, 0.5f);
    }

	public void PlayBombReaction(){
		audio.PlayOneShot (bombReaction, 1f);
	}

	/// <summary>
	/// Random.Range with int arguments excludes the maximum, so the index lies between 0 and Count
	/// minus 1. An empty list yields 0, and the indexing throws.
	/// </summary>
	public void PlayRandomReactionPanCake(){

		AudioClip audioClip = reactionSoundsPanCake [Random.Range (0, reactionSoundsPanCake.Count)];

		reactionSource.PlayOneShot (audioClip, 1f);

	}

	public void PlayRandomReactionBoring(){

		AudioClip audioClip = reactionSoundsBoring [Random.Range (0, reactionSoundsBoring.Count)];

		reactionSource.PlayOneShot (audioClip, 1f);


		// The comment index comes from IndexOf rather than the random index. If one clip appears
		// twice in the list, both picks use the comments at its first position.
		selectedReactionCommentGood = reactionSoundsBoringCommentsGood [reactionSoundsBoring.IndexOf(audioClip)];
		selectedReactionCommentBad = reactionSoundsBoringCommentsBad [reactionSoundsBoring.IndexOf(audioClip)];
	}

	public void PlayRandomReactionExplosion(){

		AudioClip audioClip = reactionSoundsExplosion [Random.Range (0, reactionSoundsExplosion.Count)];

		reactionSource.PlayOneShot (audioClip, 1f);


		selectedReactionCommentGood = reactionSoundsExplosionCommentsGood [reactionSoundsExplosion.IndexOf(audioClip)];
		selectedReactionCommentBad = reactionSoundsExplosionCommentsBad [reactionSoundsExplosion.IndexOf(audioClip)];
	}

	public void PlayRandomReactionVatDaFaak(){

		AudioClip audioClip = reactionSoundsVatDaFaak [Random.Range (0, reactionSoundsVatDaFaak.Count)];

		reactionSource.PlayOneShot (audioClip, 1f);

	}

	/// <summary>
	/// Picks a random clip, then replaces it with element 0 when the FirstStartReaction key is
	/// missing (and creates the key) or when GameManager.thisIsCheatBuild is set. It then publishes
	/// that clip's comments.
	/// </summary>
	public void PlayRandomStartReaction(){

		AudioClip audioClip = startReactions [Random.Range (0, startReactions.Count)];


        if (PlayerPrefs.HasKey("FirstStartReaction"))
        {
            //Do nothing
        }
        else
        {
            PlayerPrefs.SetInt("FirstStartReaction", 1);
            audioClip = startReactions[0];
        }


        // Checked after the first-start rule, so a cheat build always gets element 0 whatever the
        // key says.
        if (GameManager.thisIsCheatBuild)
        {
            audioClip = startReactions[0];
        }

		reactionSource.PlayOneShot (audioClip, 1f);


		selectedReactionCommentGood = startReactionCommentsGood [startReactions.IndexOf(audioClip)];
		selectedReactionCommentBad = startReactionCommentsBad [startReactions.IndexOf(audioClip)];
	}

    public void StartGameSound()
    {
        audio.PlayOneShot(startSoundClip, 1f);
    }

    public void PlayEventAudioFromSelectedItem(AudioClip audioClip)
    {
        audio.PlayOneShot(audioClip, 1f);
    }

    public void GearBreakSoundFunction()
    {
        audio.PlayOneShot(gearBreakSound, 1f);
    }

    public void TouchCurtainSoundFunction()
    {
        audio.PlayOneShot(touchCurtainSound, 0.7f);
    }

    public void FailedCrushSound()
    {
        audio.PlayOneShot(failedCrushSound, 1f);
    }

    public void SuccessfulCrushSound()
    {
        audio.PlayOneShot(successfulCrushSound, 1f);
    }

    public void NextDaySoundFunction()
    {
        audio.PlayOneShot(nextDaySound, 1f);
    }


    public void CorrectAnswerFunction()
    {
        StartCoroutine(CorrectAnswerWithDelay());
    }

    /// <summary>
    /// Waits 0.4 s, then plays at half volume; the wrong-answer sound uses the same delay at full
    /// volume.
    /// </summary>
    IEnumerator CorrectAnswerWithDelay()
    {
        yield return new WaitForSeconds(0.4f);

        audio.PlayOneShot(correctAnswer, 0.5f);
    }



    public void WrongAnswerFunction()
    {
        StartCoroutine(WrongAnswerWithDelay());
    }

    IEnumerator WrongAnswerWithDelay()
    {
        yield return new WaitForSeconds(0.4f);

        audio.PlayOneShot(wrongAnswer, 1f);
    }




    public void BrirarioRepairSwoosh()
    {
        audio.PlayOneShot(brirarioRepairSwooshi, 1f);
    }

    public void BrirarioRepairClonk()
    {
        audio.PlayOneShot(brirarioRepairClonkki, 1);
    }

    /// <summary>
    /// Chooses the durability and clip for the named item by exact, case-sensitive string matches.
    /// An unknown name keeps durability 100 and the metal clip, giving pitch 1. Frames use wood at
    /// level 1 or below, tables at level 2 or below.
    /// </summary>
    public void RepairSounds(string item)
    {

        float itemDura = 100;
        AudioClip repairClip = repairSoundMetal;
        
        if(item== "Gear")
        {
            itemDura = Collection.gearDurability;
            repairClip = repairSoundMetal;
        }

        if(item== "Frame")
        {
            itemDura = Collection.frameDurability;
            if(Collection.currentFrameLevel > 1)
            {
                repairClip = repairSoundMetal;
            } else
            {
                repairClip = repairSoundWood;
            }

            
        }

        if (item == "Pump")
        {
            itemDura = Collection.pumpDurability;
            repairClip = repairSoundMetal;
        }

        if (item == "Crusher")
        {
            itemDura = Collection.crusherDurability;
            repairClip = repairSoundMetal;
        }

        if (item == "Table")
        {
            itemDura = Collection.tableDurability;
            if (Collection.currentTableLevel > 2)
            {
                repairClip = repairSoundMetal;
            }
            else
            {
                repairClip = repairSoundWood;
            }
        }

        // Pitch falls linearly with durability: 100 gives 1, 50 gives 1 - 0.5/2 = 0.75, and 0
        // gives 0.5. itemDura is a float, so the division is not truncated. The pitch stays on
        // repairAudiosource after this call.
        repairAudiosource.pitch = 1 - (1 - itemDura / 100) / 2;
        repairAudiosource.PlayOneShot(repairClip, 0.7f);
    }

    /// <summary>
    /// PlayOneShot without a volume argument plays at full volume (1).
    /// </summary>
    public void CurtainShowSoundFunction()
    {
        audio.PlayOneShot(curtainShowSound);
    }

    public void CurtainHideSoundFunction()
    {
        audio.PlayOneShot(curtainHideSound);
    }

    public void ClickSoundFunction()
    {
        audio.PlayOneShot(clickSound);
    }

    public void AddMoneyFunction()
    {
        audio.PlayOneShot(addMoneySound);
    }

    bool ableToPlayAddSubSound = true;
    /// <summary>
    /// Plays at most once per 0.1 s; calls during the cooldown are dropped, not queued. For calls
    /// at 0 s, 0.05 s and 0.12 s, the first plays, the second is dropped, and the third plays if
    /// Delay has already reset the flag.
    /// </summary>
    public void AddSubsFunction()
    {
        if (ableToPlayAddSubSound)
        {
            ableToPlayAddSubSound = false;

            audio.PlayOneShot(addSubSound, 0.9f);

            StartCoroutine(Delay());
        }
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(0.1f);
        ableToPlayAddSubSound = true;
    }

    public void AddDiamondFunction()
    {
        audio.PlayOneShot(addDiamondSound);
    }

    public void StreakGainSoundFunction()
    {
        audio.PlayOneShot(gainStreak);
    }

    public void StreakLoseSoundFunction()
    {
        audio.PlayOneShot(loseStreak);
    }

}
