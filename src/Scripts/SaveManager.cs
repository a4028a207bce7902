/*
 * Keeps the lesson order and progress counter in PlayerPrefs and restores a paused Game. Start
 * reads the stored values. LoadGameValue plants the marker 100 in wis, and the next Start turns it
 * into the active scene's build index. That index decides whether Game's timer and answers are
 * restored before wis is cleared.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SaveManager : MonoBehaviour {

	public int saveGame = -1;

	public int les1;
	public int les2;
	public int les3;
	public int les4;
	public int les5;

	public bool endGame;

	public int lgo;
	public int lg;
	public int wis;
	public float TimerS = 90f;

	public void Start () {
		
		saveGame = PlayerPrefs.GetInt ("saveGame");

		les1 = PlayerPrefs.GetInt ("les1");
		les2 = PlayerPrefs.GetInt ("les2");
		les3 = PlayerPrefs.GetInt ("les3");
		les4 = PlayerPrefs.GetInt ("les4");
		les5 = PlayerPrefs.GetInt ("les5");
		lgo = PlayerPrefs.GetInt ("lgo");
		lg = PlayerPrefs.GetInt ("lg");
		wis = PlayerPrefs.GetInt ("wis");
		// With no stored key this yields 0, replacing the field's default of 90.
		TimerS = PlayerPrefs.GetFloat ("TimerS");


		if (wis == 100) {
			wis = SceneManager.GetActiveScene ().buildIndex;
		}

		// A restore happens only outside scenes 0–2. In those scenes the stored 100 stays in
		// PlayerPrefs until a later scene qualifies; e.g. a scene with index 5 restores and then
		// stores 0.
		if (wis != 0 && wis != 1 && wis != 2) {
			
			GetComponent<Game> ().Timer = TimerS;
			GetComponent<Game> ().Q1 = PlayerPrefs.GetInt ("Q1");
			GetComponent<Game> ().Q2 = PlayerPrefs.GetInt ("Q2");
			GetComponent<Game> ().Q3 = PlayerPrefs.GetInt ("Q3");
			GetComponent<Game> ().Q4 = PlayerPrefs.GetInt ("Q4");
			GetComponent<Game> ().Q5 = PlayerPrefs.GetInt ("Q5");
			GetComponent<Game> ().Q6 = PlayerPrefs.GetInt ("Q6");
			GetComponent<Game> ().Q7 = PlayerPrefs.GetInt ("Q7");
			GetComponent<Game> ().Q8 = PlayerPrefs.GetInt ("Q8");
			GetComponent<Game> ().doNotTrueAnswer = PlayerPrefs.GetInt ("doNotTrueAnswer");

			wis = 0;
			PlayerPrefs.SetInt ("wis", wis);
		}

	}

	public void saveLess () {
		les1 = GetComponent<SaveGame> ().less1;
		les2 = GetComponent<SaveGame> ().less2;
		les3 = GetComponent<SaveGame> ().less3;
		les4 = GetComponent<SaveGame> ().less4;
		les5 = GetComponent<SaveGame> ().less5;
	}


	public void FixedUpdate () {
		
		PlayerPrefs.SetInt ("saveGame", saveGame);

		PlayerPrefs.SetInt ("les1", les1);
		PlayerPrefs.SetInt ("les2", les2);
		PlayerPrefs.SetInt ("les3", les3);
		PlayerPrefs.SetInt ("les4", les4);
		PlayerPrefs.SetInt ("les5", les5);

		// Once set here, endGame is not cleared by this component.
		if (saveGame == 5) {
			endGame = true;
		}

	}

	/// <summary>
	/// A saveGame of n loads the lesson at position n+1, so 1 loads les2. Values outside 1–4 load
	/// nothing.
	/// </summary>
	public void nextLess () {
		if (saveGame == 1) {
			Application.LoadLevel (les2);
		}
		if (saveGame == 2) {
			Application.LoadLevel (les3);
		}
		if (saveGame == 3) {
			Application.LoadLevel (les4);
		}
		if (saveGame == 4) {
			Application.LoadLevel (les5);
		}
	}
		
	public void SaveGameValue() {
		TimerS = GetComponent<Game> ().Timer;

		PlayerPrefs.SetFloat ("TimerS", TimerS);
	}

	public void LoadGameValue() {
		wis = 100;

		PlayerPrefs.SetInt ("wis", wis);
	}
		

}
