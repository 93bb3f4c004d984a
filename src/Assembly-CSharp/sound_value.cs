/*
 * Keeps the saved SOUND value in step with a slider and shows it times ten as two digits.
 */
using UnityEngine;

public class sound_value : MonoBehaviour
{
    public UISlider slider;
    UILabel label;
    bool isStart = false;
    // Use this for initialization
    void Start()
    {
        label = GetComponent<UILabel>();
        // Loads the saved value, default 1, and writes it straight back, so the key exists from
        // then on.
        slider.sliderValue = PlayerPrefs.GetFloat("SOUND", 1);
        PlayerPrefs.SetFloat("SOUND", slider.sliderValue);
        // A value of 0.7 shows as "07", and 1 shows as "10".
        label.text = (slider.sliderValue * 10).ToString("00");
        isStart = true;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnSliderChange()
    {

        // Skips change callbacks that arrive before Start has set up the label.
        if (isStart)
        {
            label.text = (slider.sliderValue * 10).ToString("00");
            PlayerPrefs.SetFloat("SOUND", slider.sliderValue);
        }
    }
}
