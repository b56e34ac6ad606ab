/*
 * Plays the pet's sound effects, one public method per clip, through the AudioSource on the same
 * GameObject. The source is looked up in Awake, so it is ready before other scripts call it from
 * their own Start.
 */
using UnityEngine;

public class AnimationSound : MonoBehaviour
{
	private AudioSource source;
	public AudioClip eatSound;
	public AudioClip screemSound;
	public AudioClip girlScreamSound;
	public AudioClip blinkSound;
	public AudioClip breathSound;
	public AudioClip bitSound;
	public AudioClip punchSound;
	public AudioClip negativeSound;

	private void Awake()
	{
		source = GetComponent<AudioSource>();
	}

	#region Blink

	public void PlayBlinkSound()
	{
		// PlayOneShot layers the clip over anything already playing instead of cutting it off, so
		// quick actions can overlap.
		source.PlayOneShot(blinkSound);
	}

	#endregion

	#region Bite

	public void PlayBitSound()
	{
		source.PlayOneShot(bitSound);
	}

	#endregion

	#region PunchSound

	public void PlayPunchSound()
	{
		source.PlayOneShot(punchSound);
	}

	#endregion

	#region Breath

	public void PlayBreathSound()
	{
		source.PlayOneShot(breathSound);
	}

	#endregion

	#region Eat

	public void PlayEatSound()
	{
		source.PlayOneShot(eatSound);
	}
	#endregion

	#region Screem

	public void PlayScreemSound()
	{
		
		source.PlayOneShot(screemSound);
	}

	public void PlayFemaleScream()
	{
		source.PlayOneShot(girlScreamSound);
	}
	#endregion

	#region Negative Answer

	public void PlayNegativeSound()
	{
		source.PlayOneShot(negativeSound);
	}

	#endregion

}
