using UnityEngine;

/// <summary>
/// Plays the music (looped) and the sound effects, each clip loaded by its number from
/// Resources/Sound.
/// </summary>
public class SoundManager : MonoBehaviour {
	public static SoundManager Instance;

	private AudioSource bgm;
	private AudioSource se;

	private void Awake () {
		Instance = this;
		bgm = gameObject.AddComponent<AudioSource>();
		bgm.loop = true;
		se = gameObject.AddComponent<AudioSource>();
	}

	public void PlayBGM(int no){
		bgm.clip = Resources.Load<AudioClip>("Sound/bgm"+no);
		bgm.Play();
	}

	public void StopBGM(){
		bgm.Stop();
	}

	public void PlaySE(int no){
		se.clip = Resources.Load<AudioClip>("Sound/se"+no);
		se.Play();
	}

	public void StopSE(){
		se.Stop();
	}
}
