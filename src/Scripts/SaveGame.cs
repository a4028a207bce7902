/*
 * Picks and launches a run of five lesson scenes. Each fixed step copies the lesson order from
 * Menu while saveLessons is set, and chains the l1–l5 flags. It asks Menu to reshuffle when a link
 * in that chain fails, and marks the order random once all five indices differ. When Menu's slider
 * reaches 1, a countdown starts, and GameManager then loads the scene chosen by saveGame1.
 */
using UnityEngine;
using UnityEngine.UI;

public class SaveGame : MonoBehaviour {

	public int saveGame1 = -1;

	public int less1;
	public int less2;
	public int less3;
	public int less4;
	public int less5;

	public bool l1;
	public bool l2;
	public bool l3;
	public bool l4;
	public bool l5;

	public bool saveLessons;

	public bool startTimer1;
	/// <summary>
	/// Countdown in seconds. A scene loads once it drops below 0.1, so about 0.6 s of fixed steps
	/// after startTimer1 is set.
	/// </summary>
	public float Timer1 = 0.7f;

	public void GameManager () {
		
		if (startTimer1) {
			Timer1 -= Time.deltaTime;
		}
		
		if (saveGame1 == 0 && Timer1 < 0.1f) {
			startTimer1 = false;
			// Only the first lesson copies the order into SaveManager, whose FixedUpdate then
			// stores it in PlayerPrefs for the later lessons.
			GetComponent<SaveManager> ().saveLess();
			// Putting the timer back to 0.7 with startTimer1 off keeps the same load from firing
			// again on the next step.
			Timer1 = 0.7f;

			Application.LoadLevel (less1);
		}
		if (saveGame1 == 1 && Timer1 < 0.1f) {
			startTimer1 = false;
			Timer1 = 0.7f;

			Application.LoadLevel (less2);
		}
		if (saveGame1 == 2 && Timer1 < 0.1f) {
			startTimer1 = false;
			Timer1 = 0.7f;

			Application.LoadLevel (less3);
		}
			if (saveGame1 == 3 && Timer1 < 0.1f) {
				startTimer1 = false;
				Timer1 = 0.7f;

				Application.LoadLevel (less4);
			}
				if (saveGame1 == 4 && Timer1 < 0.1f) {
					startTimer1 = false;
					Timer1 = 0.7f;

					Application.LoadLevel (less5);
				}
	}

	public void FixedUpdate () {

		
		PlayerPrefs.SetInt ("saveGame1", saveGame1);
		saveGame1 = PlayerPrefs.GetInt ("saveGame1");


		GameManager ();

		if (saveLessons) {
			startGame ();
		}

		// Each flag needs all the previous ones. For example, l3 requires some lesson index equal
		// to 5 plus l1 and l2 already true, and Menu still loading.
		if (less1 == 3 || less2 == 3 || less3 == 3 || less4 == 3 || less5 == 3) {
			l1 = true;
		} else if (saveLessons && GetComponent<Menu> ().loadingTrue) {
			GetComponent<Menu> ().RandomLessons ();
		}

		if ((less1 == 4 || less2 == 4 || less3 == 4 || less4 == 4 || less5 == 4) && l1 && GetComponent<Menu> ().loadingTrue) {
			l2 = true;
		} else if (saveLessons && GetComponent<Menu> ().loadingTrue) {
			GetComponent<Menu> ().RandomLessons ();
		}

		if ((less1 == 5 || less2 == 5 || less3 == 5 || less4 == 5 || less5 == 5) && l1 && l2 && GetComponent<Menu> ().loadingTrue) {
			l3 = true;
		} else if (saveLessons && GetComponent<Menu> ().loadingTrue) {
			GetComponent<Menu> ().RandomLessons ();
		}


		if ((less1 == 6 || less2 == 6 || less3 == 6 || less4 == 6 || less5 == 6) && l1 && l2 && l3 && GetComponent<Menu> ().loadingTrue) {
			l4 = true;
		} else if (saveLessons && GetComponent<Menu> ().loadingTrue) {
			GetComponent<Menu> ().RandomLessons ();
		}
			
		if ((less1 == 7 || less2 == 7 || less3 == 7 || less4 == 7 || less5 == 7) && l1 && l2 && l3 && l4 && GetComponent<Menu> ().loadingTrue) {
			l5 = true;
		} else if (saveLessons && GetComponent<Menu> ().loadingTrue) {
			GetComponent<Menu> ().RandomLessons ();
		}


		// True only when the five indices are pairwise different, e.g. 3,4,5,6,7. A repeat such as
		// 3,3,5,6,7 leaves lessonsIsRandom as it was.
		if (less1 != less2 && less1 != less3 && less1 != less4 && less1 != less5 && 

		    less2 != less1 && less2 != less3 && less2 != less4 && less2 != less5 && 

		    less3 != less2 && less3 != less1 && less3 != less4 && less3 != less5 && 

		    less4 != less2 && less4 != less3 && less4 != less1 && less4 != less5 && 

		    less5 != less2 && less5 != less3 && less5 != less4 && less5 != less1) {

			GetComponent<Menu> ().lessonsIsRandom = true;
		}




		// Starting the run clears saveLessons, so the copy and reshuffle calls above stop once the
		// countdown begins.
		if (saveLessons && GetComponent<Menu> ().slider.value == 1) {
			saveGame1 = 0;
			GetComponent<SaveManager> ().saveGame = 0;
			startTimer1 = true;
			saveLessons = false;
		}


        
    }

	public void startGame () {
		less1 = GetComponent<Menu> ().L1;
		less2 = GetComponent<Menu> ().L2;
		less3 = GetComponent<Menu> ().L3;
		less4 = GetComponent<Menu> ().L4;
		less5 = GetComponent<Menu> ().L5;
	}
}
