using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Compares a typed whole number with CorrectAnswer.
/// </summary>
public class AnswerChecker : MonoBehaviour {
    public InputField input1;
    public Text inText;
    public int CorrectAnswer = 0;
    public GameObject ContinueButton, WrongAnswerPanel;

    public void Prosses()
    {
        // Empty, non-numeric or out-of-range text is a wrong answer.
        int t;
        if (!int.TryParse(input1.text, out t))
        {
            WrongAnswerPanel.SetActive(true);
            return;
        }
        // Echoes the parsed value, so "007" shows as "7".
        inText.text = t.ToString();

        if (t == CorrectAnswer)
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
