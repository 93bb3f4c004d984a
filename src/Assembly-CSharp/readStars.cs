/*
 * Shows a theme's progress on two labels. This object shows the last level reached over the total
 * levels, and lbStar shows the saved stars over three per level.
 */
using UnityEngine;

public class readStars : MonoBehaviour
{
    public int themaNo, totalLevel;
    public UILabel lbStar;
	// Use this for initialization
	void Start()
	{
		RefreshData();
	}

    private void RefreshData()
    {
        int lastLevel = PlayerPrefs.GetInt("LASTLEVEL_" + themaNo, 0);
        // With totalLevel 12 and 7 saved stars, lbStar reads "07/36"; values above 99 print in
        // full.
        int totalStar = totalLevel * 3,
            stars = PlayerPrefs.GetInt("TOTALSTARS" + themaNo, 0);

        lbStar.text = stars.ToString("00") + "/" + totalStar.ToString("00");
        GetComponent<UILabel>().text = lastLevel.ToString("00") + "/" + totalLevel.ToString("00");
    }
}
