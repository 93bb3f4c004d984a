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
        int LANG = PlayerPrefs.GetInt("LANG", 0);
        int LlevelOpen = PlayerPrefs.GetInt("LASTLEVEL_" + themaNo, 0);
        int totalStar = totalLevel * 3,
            Lstar = PlayerPrefs.GetInt("TOTALSTARS" + themaNo, 0);

        string emp = LlevelOpen.ToString("00") + "/" + totalLevel.ToString("00");
        
        lbStar.text = Lstar.ToString("00") + "/" + totalStar.ToString("00");
        GetComponent<UILabel>().text = emp;
    }
}
