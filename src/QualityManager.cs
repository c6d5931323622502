/*
 * Loads sprites from Resources by path; Instance is set on Awake.
 */
using UnityEngine;

public class QualityManager : MonoBehaviour {

	public static QualityManager Instance { get; private set; }

	void Awake () {
		Instance = this;
	}

	public Sprite GetSprite (string name) {
		return Resources.Load<Sprite>(name);
	}
}
