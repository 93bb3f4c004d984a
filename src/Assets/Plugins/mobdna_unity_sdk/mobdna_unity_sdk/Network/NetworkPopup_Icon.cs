using UnityEngine;

public class NetworkPopup_Icon : MonoBehaviour
{
	public UITexture uiTexture;

	public UITexture spinnerTexture;

	public GameObject spinner;

	public UIButtonMessage uiButtonMessage;

	private static bool isSpinning;


	// Use this for initialization
	private static NetworkPopup_Icon instance = null;
	void Start()
	{
		instance = this;
		setTexture();
		setSpinning(false);
	}

	public static void setSpinning(bool shouldSpin)
	{
		isSpinning = shouldSpin;
		instance.spinner.active = shouldSpin;
	}

	public static void setActive(bool isActive)
    {
        instance.uiTexture.enabled = isActive;
        instance.spinnerTexture.enabled = isActive;
        instance.uiButtonMessage.enabled = isActive;

        if (isActive)
        {
            instance.setTexture();
        }
    }

    void setTexture()
    {
		if (NetworkPopup_Controller.isIconReady())
		{
			uiTexture.mainTexture = NetworkPopup_Controller.getIconTexture();
		}
		else
		{
			setActive(false);
		}
    }


    // Update is called once per frame
    void Update()
    {
		if (isSpinning)
		{
			spinner.transform.Rotate(new Vector3(0, 0, -1000) * Time.deltaTime);
		}
    }

	void buttonClicked()
	{
		NetworkPopup_Controller.displayPopup(true);
		setSpinning(true);
	}
}
