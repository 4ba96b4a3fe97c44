using UnityEngine;

/// <summary>
/// The scene's sound and effect player; every scene has one, reached through the static ado.
/// </summary>
public class AudioHandler : MonoBehaviour {

	public static AudioHandler ado;
	public AudioClip[] clips;
	public GameObject[] effects;

	void Awake () {
		ado = this;
	}

	public void PlayerA (int i) {
		PlayerA (i, false);
	}

	public void PlayerA (int i, bool loop) {
		audio.clip = clips [i];
		audio.loop = loop;
		audio.Play ();
	}

	public void StopA () {
		audio.Stop ();
	}

	/// <summary>
	/// Spawns effect prefab i at the origin.
	/// </summary>
	public void AnimateA (int i) {
		AnimateA (i, new Vector3 (0, 0, 0));
	}

	public void AnimateA (int i, Vector3 position) {
		Instantiate (effects [i], position, Quaternion.identity);
	}
}
