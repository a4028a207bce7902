/*
 * Shows and edits the player name and the snow toggle. Exit stores both and hands off to
 * SaveSettings.Save.
 */
using UnityEngine;
using UnityEngine.UI;

public class Settings : MonoBehaviour {

	public InputField playerName;
	public Toggle snow;
	public bool	toggle = true;


	public int toggleInt = 1;

	public void Start () {

		playerName.text = GetComponent<SaveSettings> ().nick;
		// The stored "playerName" replaces the nick assigned just above.
		playerName.text = PlayerPrefs.GetString ("playerName");

		toggleInt = PlayerPrefs.GetInt ("toggleInt");

		// Values other than 0 or 1 leave the UI toggle as it was.
		if (toggleInt == 0) {
			snow.isOn = false;
		}
		if (toggleInt == 1) {
			snow.isOn = true;

		}


	}

	public void FixedUpdate () {

		// Feeds SaveSettings, which writes the name under "nick" each fixed step.
		GetComponent <SaveSettings> ().nick = playerName.text;
	}

	public void Exit () {
		if (toggle == true) {
			toggleInt = 1;
		}
		if (toggle == false) {
			toggleInt = 0;
		}

		PlayerPrefs.SetInt ("toggleInt", toggleInt);

		GetComponent <SaveSettings> ().toggle = toggleInt;

		PlayerPrefs.SetString ("playerName", playerName.text);
		GetComponent <SaveSettings> ().Save ();

	}

	public void Toggle () {
		toggle = !toggle;
	}
}
