/*
 * Plays the menu music and the button click from two AudioSources assigned from outside.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
	public AudioSource menuMusic;
	public AudioSource buttonClick;

	public void MenuMusicPlay()
	{
		menuMusic.Play();
	}

	public void ButtonClickPlay()
	{
		buttonClick.Play();
	}
}
