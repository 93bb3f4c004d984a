/*
 * Turns one level-select button into an open or locked entry for a theme and, when open, asks the
 * "mainmenu" object to load its level. Set_Loock decides the state from saved progress and swaps
 * all three sprites of the button together. OnClick uses the enb flag that Set_Loock last set, so
 * Set_Loock must run before a click can load anything.
 */
using UnityEngine;

public class levelButton : MonoBehaviour {
    
    private GameObject main;
    private mainmenu _mainmenu;
    /// <summary>
    /// 1-based level number, used both as the save-key part and as the value sent with loadThema.
    /// </summary>
    public int levelNo;
    private bool enb;

    // Use this for initialization
    void Start()
    {
        main = GameObject.Find("mainmenu");
        _mainmenu = main.GetComponent<mainmenu>();
  
	}
	
    void OnClick()
    {
        // enb stays false until Set_Loock runs, so a click on a button that was never set up does
        // nothing.
        if (enb)
        {
            main.SendMessage("loadThema", levelNo);
        }
    }

    void Set_Loock(int themaNo)
    {
        // enb is reset first, so a button locked for one theme opens again when called for another
        // theme.
        enb = true;
        if (levelNo != 1)
        {
            // The "THEMA_{theme}_LEVEL_{level}" entry holds the level's star count, and 0 means
            // not yet completed.
            if (PlayerPrefs.GetInt("THEMA_" + themaNo + "_LEVEL_" + levelNo, 0) == 0)
            {
                int maxLevel = PlayerPrefs.GetInt("LASTLEVEL_" + themaNo.ToString(), 0);
                // Only the level right after the last finished one is open. For example, with
                // LASTLEVEL_2 = 4, level 5 opens and level 6 locks.
                if (maxLevel + 1 == levelNo)
                {
                    UIImageButton imgBT = GetComponent<UIImageButton>();
                    imgBT.normalSprite = "level_open_state";
                    imgBT.pressedSprite = "level_open_state";
                    imgBT.hoverSprite = "level_open_state";
                }
                else
                {
                    UIImageButton imgBT = GetComponent<UIImageButton>();
                    imgBT.normalSprite = "level_lock_state";
                    imgBT.pressedSprite = "level_lock_state";
                    imgBT.hoverSprite = "level_lock_state";
                    enb = false;
                }
            }
        }
        else
        {
            UIImageButton imgBT = GetComponent<UIImageButton>();
            imgBT.normalSprite = "level_open_state";
            imgBT.pressedSprite = "level_open_state";
            imgBT.hoverSprite = "level_open_state";
        }

        // A completed level always gets a star sprite, and this overrides the branches above. For
        // example, 3 stars gives "level_open_state_3".
        if (PlayerPrefs.GetInt("THEMA_" + themaNo + "_LEVEL_" + levelNo, 0) != 0)
        {
            int star = PlayerPrefs.GetInt("THEMA_" + themaNo + "_LEVEL_" + levelNo, 0);

            UIImageButton imgBT = GetComponent<UIImageButton>();
            imgBT.normalSprite = "level_open_state_" + star.ToString();
            imgBT.pressedSprite = "level_open_state_" + star.ToString();
            imgBT.hoverSprite = "level_open_state_" + star.ToString();
        }
    }
}
