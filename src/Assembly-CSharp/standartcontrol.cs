/*
 * On click, sends the message named in sendMessage to the object named "mainmenu"; an empty name
 * sends nothing.
 */
using UnityEngine;

public class standartcontrol : MonoBehaviour
{
    GameObject mMenu;
    public string sendMessage = string.Empty;

    // Use this for initialization
    void Start()
    {
        // Looked up once, so "mainmenu" must exist and be active when Start runs.
        mMenu = GameObject.Find("mainmenu");
    }

    void OnClick()
    {
        if (sendMessage != string.Empty)
            mMenu.SendMessage(sendMessage);
    }

    void OnPress()
    {
    }

}
