/*
 * Persists the nickname on every fixed step and the toggle value on Save, which then returns to
 * scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SaveSettings : MonoBehaviour {

	public string nick;

	public int toggle;

	public void Start () {
		nick = PlayerPrefs.GetString ("nick");
		toggle = PlayerPrefs.GetInt ("toggle");
	}

	public void FixedUpdate () {
		PlayerPrefs.SetString ("nick", nick);
	}

	public void Save () {
		PlayerPrefs.SetInt ("toggle", toggle);

		Application.LoadLevel (0);
	}
}
