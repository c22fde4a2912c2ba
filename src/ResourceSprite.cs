using UnityEngine;

/// <summary>
/// Holder of the game's shared sprites; Story keeps the instance.
/// </summary>
public class ResourceSprite : MonoBehaviour {
	public static ResourceSprite Instance;

	private void Awake () {
		Instance = this;
	}
}
