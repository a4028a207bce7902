/*
 * Runs one question round for the player as a countdown in FixedUpdate. Once StartTimer is set,
 * Timer falls from 13 and narrow windows fire in turn, from the S_07 object's call and spoken
 * question to opening the answer panel at 9. There the count pauses until answerPlayer or
 * timerIsEnd is set from outside. It then resumes from 1 for a right answer, or from 3 for a wrong
 * answer or a timeout. Below 0.1 it resets shared state on GameManager and S_07 and rearms at 13.
 */
using UnityEngine;
using UnityEngine.UI;

public class S_00 : MonoBehaviour
{
    public float Timer = 0f;
    public bool StartTimer = false;
    public int answerPlayer = 0;
    private GameObject gameScript;
    private GameObject teacherScript;
    public GameObject questionPanel;
    public Animator animation;
    public Text talkText;
    public GameObject talk;
    public GameObject txt;
    public bool trueFalse = true;
    public bool timerIsEnd = false;
    /// <summary>
    /// Picks which crntQ.answers entry is shown: 0 on the right path and 1 to 3 on the wrong path.
    /// The default -1 matches neither.
    /// </summary>
    public int answerPlayerText= -1;

    // Start is called before the first frame update
    public void Start()
    {
        gameScript = GameObject.Find("GameManager");
        teacherScript = GameObject.Find("S_07");
        animation.GetComponent<Animator>();
    }

    public void FixedUpdate()
    {
        if (StartTimer == true)
        {
            Timer = Timer - Time.deltaTime;
            gameScript.GetComponent<Game>().question = true;
        }

        // Each window is 0.02 wide, about one step at Unity's default fixed step, so each action
        // fires about once per round.
        if (Timer < 12.99f && Timer > 12.97f)
        {
            teacherScript.GetComponent<S_07>().whatPlayer = 1;
            teacherScript.GetComponent<S_07>().call();
        }

        if (Timer < 12.01f && Timer > 11.99f)
        {
            animation.SetInteger("S_00", 2);
        }

        if (Timer < 11.01f && Timer > 10.99f)
        {
            teacherScript.GetComponent<S_07>().questionCall();
            animation.SetInteger("S_00", 5);
        }

        if (Timer < 9.01f && Timer > 8.99f)
        {
            questionPanel.SetActive(!questionPanel.activeSelf);
            talk.SetActive(true);
            txt.SetActive(true);
            talkText.text = "Емм...";
            StartTimer = false;
            // 8 lies outside every window, so the round idles here with StartTimer off until an
            // answer arrives.
            Timer = 8;
        }

        if (answerPlayer == 1)
        {
            questionPanel.SetActive(!questionPanel.activeSelf);
            StartTimer = true;
            trueFalse = true;
            Timer = 1;
        }
        // This runs in the same tick that set Timer to 1, so answerPlayer is cleared before the
        // right-answer trigger can fire again.
        if (Timer < 1.01f && Timer > 0.99f && trueFalse == true)
        {
            if(answerPlayerText == 0)
            {
                talkText.text = gameScript.GetComponent<Questions>().crntQ.answers[0];
            }
            answerPlayer = 0;
        }

        if (Timer < 0.51f && Timer > 0.49f && trueFalse == true)
        {
            teacherScript.GetComponent<S_07>().trueAnswer();
            animation.SetInteger("S_00", 4);
        }

        if (answerPlayer == 2 || timerIsEnd == true)
        {
            questionPanel.SetActive(!questionPanel.activeSelf);
            StartTimer = true;
            trueFalse = false;
            Timer = 3;
        }

        // trueFalse keeps the two paths apart. Timer 3 later passes the 1 and 0.5 windows, which
        // need it true, while a restart at 1 never reaches 3 or 2.5.
        if (Timer < 3.01f && Timer > 2.99f && trueFalse == false)
        {
            animation.SetInteger("S_00", 3);
            gameScript.GetComponent<Game>().doNotTrueAnswer += 1;
            if(answerPlayerText == 1)
            {
                talkText.text = gameScript.GetComponent<Questions>().crntQ.answers[1];
            }
            if (answerPlayerText == 2)
            {
                talkText.text = gameScript.GetComponent<Questions>().crntQ.answers[2];
            }
            if (answerPlayerText == 3)
            {
                talkText.text = gameScript.GetComponent<Questions>().crntQ.answers[3];
            }
            // Checked last, so a timeout overrides any answer text chosen above.
            if(timerIsEnd == true)
            {
                talkText.text = "Не знаю";
            }
            answerPlayer = 0;
            timerIsEnd = false;
        }

        if (Timer < 2.51f && Timer > 2.49f && trueFalse == false)
        {
            teacherScript.GetComponent<S_07>().falseAnswer();
        }

        // Timer starts at 0, so this reset also runs on the first fixed step, before any round.
        if (Timer < 0.1f)
        {
            StartTimer = false;
            animation.SetInteger("S_00", 1);
            gameScript.GetComponent<Game>().question = false;
            gameScript.GetComponent<Game>().scriptReload();
            teacherScript.GetComponent<S_07>().reloadTalk();
            gameScript.GetComponent<Questions>().timerOnAnswer = 20;
            trueFalse = true;
            talk.SetActive(false);
            txt.SetActive(false);
            Timer = 13;
        }
    }
}
