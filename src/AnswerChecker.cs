/*
 * Checks a number typed into input1 against CorrectAnswer when Prosses is called, echoing the
 * parsed value into inText and showing either the continue button or the wrong-answer panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnswerChecker : MonoBehaviour {
    public InputField input1;
    public Text inText;
    public int CorrectAnswer = 0;
    public GameObject ContinueButton, WrongAnswerPanel;

    public void Prosses()
    {
        // Empty, non-numeric or out-of-range text is a wrong answer.
        int answer;
        if (!int.TryParse(input1.text, out answer))
        {
            WrongAnswerPanel.SetActive(true);
            return;
        }
        inText.text = answer.ToString();

        // A correct answer also hides a wrong-answer panel left open by an earlier attempt.
        if (answer == CorrectAnswer)
        {
            WrongAnswerPanel.SetActive(false);
            ContinueButton.SetActive(true);
        }
        else
        {
            WrongAnswerPanel.SetActive(true);
        }
    }
}
