using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour {

	// Use this for initialization
	private void Awake () {
        // Keeps this object across scene loads. Unity applies this only to root objects.
        DontDestroyOnLoad(gameObject);
	}
}
