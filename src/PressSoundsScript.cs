/*
 * Turns GameManager and Collection state into the press's sounds and breakage alarm once per
 * frame. The audio source loops one main clip (empty run, down or crush) while its pitch and
 * volume ramp toward targets. audio2 plays one-shot effects gated by a shared cooldown, and audio3
 * loops the alarm while any part is near breaking during play. Awake publishes the instance
 * statically, and the static flags touchingItem and pressOn carry state to and from other code.
 */
using UnityEngine;

public class PressSoundsScript : MonoBehaviour
{
	public static PressSoundsScript pressSoundsInstance;
    public AudioSource audio;
	public AudioSource audio2;
	public AudioSource audio3;
	public AudioClip alarm1;
	public Animator alarmLampAnimator;
	public GameObject topBarAlertHolder;
	public GameObject gearAlert;
	public GameObject tableAlert;
	public GameObject frameAlert;
	public GameObject pumpAlert;
	public GameObject crusherAlert;
	public AudioClip startSound;
	public AudioClip downSound;
	public AudioClip crushSound;
	public AudioClip enterCrush;
	public AudioClip emptyRun;
	public AudioClip jamSound;
	private bool turnUp;
	public static bool touchingItem;
	public static bool pressOn;
	public Animator pressureShakeAnimator;

	public static bool pressIsHidden = true;
	public static float preferredPressingSound = .3f;
	public static float maxPressingSound = .6f;
	/// <summary>
	/// Cooldown shared by the start and enter-crush one-shots: it is set to 1 when one plays and
	/// decays 0.5 per second in Update, so another can play about 2 seconds later.
	/// </summary>
	private float ableToPlayAnnoyingSoundsAgain;

	private void Awake()
	{
		pressSoundsInstance = this;
	}

	public void StartWithEmptyRun()
	{
		audio.clip = emptyRun;
	}

	public void ChangeVolumeDirect(float vol)
	{
		audio.volume = vol;
	}

	public void PlayDownSound()
	{
		// Plays only when crushing is on, the loop is not already the crush clip and the cooldown
		// has reached exactly zero.
		if (GameManager.crushing && audio.clip != crushSound && ableToPlayAnnoyingSoundsAgain == 0)
		{
			ableToPlayAnnoyingSoundsAgain = 1;
			audio2.PlayOneShot(enterCrush, 1);
		}
	}

	public void JamSoundFunction()
	{
		audio2.PlayOneShot(jamSound, 1);
	}

	public void TurnPressOn()
	{
		audio.Play();
		pressOn = true;
	}

	public void TurnPressOff()
	{
		audio.Stop();
		pressOn = false;
	}

	void Update()
    {
		// The top bar, lamp and alarm start once; after that, each part's alert tracks whether
		// that part's durability is below 25.
		if (Collection.CheckIfAnyPartIsCloseToBreaking() && GameManager.gameOn)
		{
			if (!audio3.isPlaying)
			{
				audio3.Play();
				topBarAlertHolder.SetActive(true);
				alarmLampAnimator.SetInteger("State", 1);
			}
			if (Collection.crusherDurability < 25f)
			{
				crusherAlert.SetActive(true);
			}
			else
			{
				crusherAlert.SetActive(false);
			}
			if (Collection.frameDurability < 25f)
			{
				frameAlert.SetActive(true);
			}
			else
			{
				frameAlert.SetActive(false);
			}
			if (Collection.gearDurability < 25f)
			{
				gearAlert.SetActive(true);
			}
			else
			{
				gearAlert.SetActive(false);
			}
			if (Collection.tableDurability < 25f)
			{
				tableAlert.SetActive(true);
			}
			else
			{
				tableAlert.SetActive(false);
			}
			if (Collection.pumpDurability < 25f)
			{
				pumpAlert.SetActive(true);
			}
			else
			{
				pumpAlert.SetActive(false);
			}
		}
		else
		{
			audio3.Stop();
			topBarAlertHolder.SetActive(false);
			alarmLampAnimator.SetInteger("State", 0);
		}

		//set turn down speed
		if (!GameManager.gameOn)
		{
			audio.pitch = 1f;
			touchingItem = false;
			turnUp = false;
			if (audio.clip != emptyRun)
			{
				audio.clip = emptyRun;
			}
		}
		else
		{
			if (ableToPlayAnnoyingSoundsAgain > 0)
			{
				ableToPlayAnnoyingSoundsAgain -= .5f * Time.deltaTime;
			}
			// The clamp makes the cooldown land on exactly zero, which the equality checks rely
			// on.
			if (ableToPlayAnnoyingSoundsAgain < 0)
			{
				ableToPlayAnnoyingSoundsAgain = 0;
			}
			if (GameManager.down)
			{
				turnUp = true;
				if (touchingItem)
				{
					audio.clip = crushSound;
				}
				else if (audio.clip != downSound)
				{

					//starting sound
					if (ableToPlayAnnoyingSoundsAgain == 0)
					{
						ableToPlayAnnoyingSoundsAgain = 1;
						audio2.PlayOneShot(startSound, 1);
					}
					audio.clip = downSound;
				}
			}
			else
			{
				turnUp = false;
				// Returns to the empty-run loop only once pressure has dropped to zero.
				if (audio.clip != emptyRun && GameManager.pressure == 0)
				{

					if (ableToPlayAnnoyingSoundsAgain == 0)
					{
						ableToPlayAnnoyingSoundsAgain = 1;
						audio2.PlayOneShot(startSound, 1);
					}
					audio.clip = emptyRun;
					audio.pitch = 1f;
				}
			}
			if (audio.clip == null)
			{
				StartWithEmptyRun();
			}
			if (GameManager.isOnPowerSection && GameManager.down)
			{
				// Pitch rises 0.1 per second to a cap of 2, so going from 1 to 2 takes 10 seconds;
				// it falls back toward 1 at half that rate.
				audio.pitch += .1f * Time.deltaTime;
				if (audio.pitch > 2f)
				{
					audio.pitch = 2f;
				}
			}
			else
			{
				audio.pitch -= .05f * Time.deltaTime;
				if (audio.pitch < 1f)
				{
					audio.pitch = 1f;
				}
			}
			if (!audio.isPlaying)
			{
				audio.Play();
			}
		}

		//set volume
		if (GameManager.gameOn)
		{
			pressureShakeAnimator.SetFloat("Pitch", audio.pitch);

			// Volume climbs 1 per second while pressing and sinks to a floor of 0.3, but the final
			// cap below limits it to 0.6.
			if (turnUp)
			{
				audio.volume += 1f * Time.deltaTime;
				if (audio.volume > 1f)
				{
					audio.volume = 1f;
				}
			}
			else
			{
				audio.volume -= 1f * Time.deltaTime;
				if (audio.volume < .3f)
				{
					audio.volume = .3f;
				}
			}
		}
		else
		{
			pressureShakeAnimator.SetFloat("Pitch", 1f);
			if (!pressOn)
			{
				// Within 10% of the preferred level (0.27 to 0.33 for 0.3) it snaps to that level;
				// otherwise it steps toward it at 1 per second.
				if (audio.volume < preferredPressingSound + preferredPressingSound / 10 && audio.volume > preferredPressingSound - preferredPressingSound / 10)
				{
					audio.volume = preferredPressingSound;
				}
				else if (audio.volume > preferredPressingSound)
				{
					audio.volume -= 1f * Time.deltaTime;
				}
				else
				{
					audio.volume += 1f * Time.deltaTime;
					if (audio.volume > maxPressingSound)
					{
						audio.volume = maxPressingSound;
					}
				}
			}
		}
		//max volume
		if (audio.volume > maxPressingSound)
		{
			audio.volume = maxPressingSound;
		}
    }
}
