/*
 * Runs the question round for the classmate sent as whatPlayer 7, as a countdown from 13 in
 * FixedUpdate. Narrow windows have the S_07 object call and ask, step the animator and show the
 * bubble. answerPlayer, set from outside, chooses the right branch (1, Timer to 1) or the wrong
 * branch (2 to 4, Timer to 3), and each branch ends in trueAnswer or falseAnswer. Below 0.1 the
 * bubbles are hidden, scriptReload runs and Timer rearms at 13.
 */
using UnityEngine;
using UnityEngine.UI;

public class S_06 : MonoBehaviour
{
    public float Timer = 0f;
    public bool StartTimer = false;
    public int answerPlayer = 0;
    private GameObject gameScript;
    private GameObject teacherScript;
    public Animator animation;
    public Text talkText;
    public GameObject talk;
    public GameObject txt;
    /// <summary>
    /// Starts true, so a countdown reaching the 0.5 window with no wrong answer recorded ends
    /// through trueAnswer.
    /// </summary>
    public bool trueFalse = true;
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
        }

        if (Timer < 12.99f && Timer > 12.97f)
        {
            teacherScript.GetComponent<S_07>().whatPlayer = 7;
            teacherScript.GetComponent<S_07>().call();
        }

        if (Timer < 12.01f && Timer > 11.99f)
        {
            animation.SetInteger("S_06", 1);
        }

        if (Timer < 11.01f && Timer > 10.99f)
        {
            teacherScript.GetComponent<S_07>().questionCall();
            animation.SetInteger("S_06", 4);
        }

        if (Timer < 9.01f && Timer > 8.99f)
        {
            talk.SetActive(true);
            txt.SetActive(true);
            talkText.text = "Емм...";
        }

        if (Timer < 6.01f && Timer < 5.99f && answerPlayer == 1)
        {
            if (answerPlayer == 1)
            {
                talkText.text = gameScript.GetComponent<Questions>().crntQ.answers[0];
            }
            trueFalse = true;
            // Restarting at 1 skips the 2.5 window, so only trueAnswer follows.
            Timer = 1;
            answerPlayer = 0;
        }

        if (Timer < 0.51f && Timer > 0.49f && trueFalse == true)
        {
            teacherScript.GetComponent<S_07>().trueAnswer();
            animation.SetInteger("S_06", 3);
        }

        if (Timer < 6.01f && Timer < 5.99f)
        {
            if (answerPlayer == 2)
            {
                talkText.text = gameScript.GetComponent<Questions>().crntQ.answers[1];
                answerPlayer = 0;
                trueFalse = false;
                // Timer 3 also passes the 0.5 window, but trueFalse false keeps trueAnswer from
                // firing there.
                Timer = 3;
            }

            if (answerPlayer == 3)
            {
                talkText.text = gameScript.GetComponent<Questions>().crntQ.answers[2];
                answerPlayer = 0;
                trueFalse = false;
                Timer = 3;
            }

            if (answerPlayer == 4)
            {
                talkText.text = gameScript.GetComponent<Questions>().crntQ.answers[3];
                answerPlayer = 0;
                trueFalse = false;
                Timer = 3;
            }
        }

        if (Timer < 2.51f && Timer > 2.49f && trueFalse == false)
        {
            teacherScript.GetComponent<S_07>().falseAnswer();
            animation.SetInteger("S_06", 2);
        }

        // Timer starts at 0, so this reset also runs on the first fixed step.
        if (Timer < 0.1f)
        {
            StartTimer = false;
            animation.SetInteger("S_06", 5);
            gameScript.GetComponent<Game>().scriptReload();
            teacherScript.GetComponent<S_07>().reloadTalk();
            trueFalse = true;
            talk.SetActive(false);
            txt.SetActive(false);
            Timer = 13;
        }
    }
}
