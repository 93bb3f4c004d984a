using UnityEngine;

public class direksiyon_01 : MonoBehaviour
{
    public Camera kamera;
    public GameObject direksiyon;
    public GameObject direksiyonTexture;

    float sensitive = 1;
    public float difAngle;
    float firstAng;
    float tAngle;
    string yon = string.Empty;
    bool touchOut;
    float backStep = 20;
    float sensWheel = 10f;
    float g_steering = 60f;
    int CONTROL;

    int TouchID = -1;

    // Use this for initialization
    void Start()
    {
        CONTROL = PlayerPrefs.GetInt("CONTROL", 0);
        TouchID = -1;
		direksiyon.transform.rotation = Quaternion.Euler(0, 0, 0);
        firstAng = direksiyon.transform.rotation.eulerAngles.z;
        sensitive = 0.6f;
        if (CONTROL == 0)
        {
            direksiyonTexture.SetActive(true);

        }
        else
        {
            direksiyonTexture.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (CONTROL == 0)
        {
            TouchTest();
            if (touchOut)
            {
                if (tAngle != 0)
                {
                    if (tAngle < 0)
                    {
                        Quaternion a = direksiyonTexture.transform.rotation;
                        direksiyonTexture.transform.rotation = a * Quaternion.Euler(0, 0, -backStep);
                        tAngle += backStep;
                        if (tAngle > 0)
                        {
                            tAngle = 0;
							direksiyonTexture.transform.rotation = Quaternion.Euler(0, 0, 0);
							direksiyon.transform.rotation = Quaternion.Euler(0, 0, 0);
                            firstAng = direksiyon.transform.rotation.eulerAngles.z;
                            touchOut = false;
                        }
                    }
                    else
                    {
                        Quaternion a = direksiyonTexture.transform.rotation;
                        direksiyonTexture.transform.rotation = a * Quaternion.Euler(0, 0, backStep);
                        tAngle -= backStep;
                        if (tAngle < 0)
                        {
                            tAngle = 0;
							direksiyonTexture.transform.rotation = Quaternion.Euler(0, 0, 0);
							direksiyon.transform.rotation = Quaternion.Euler(0, 0, 0);
                            firstAng = direksiyon.transform.rotation.eulerAngles.z;
                            touchOut = false;
                        }
                    }
                }
                else
                {
                    touchOut = false;
                }
                difAngle = tAngle / sensWheel;
            }
        }
        else
        {
            difAngle = Input.acceleration.x * g_steering;
            GearTouch();
        }
    }
    void GearTouch()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch t = Input.GetTouch(i);
            TouchIn(t);
        }
    }
    void TouchTest() //direksiyon1'e dokunmak için ayarlanan oynarını barındırmaktadır.
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch t = Input.GetTouch(i);
            if (t.phase == TouchPhase.Began)
            {
                if (TouchIn(t))
                {
                }
            }
            else if (t.phase == TouchPhase.Moved)
            {
                if (TouchIn(t))
                {
                    difAngle = tAngle / sensWheel;

                    TouchID = t.fingerId;

                    touchOut = false;
                    Vector3 a = kamera.ScreenToWorldPoint(t.position);

                    direksiyon.transform.rotation = new Quaternion(direksiyon.transform.position.x - a.x, direksiyon.transform.position.y - a.y, 0, 0);  //aracın açısını bulmak için kullanıyoruz.

                    float secondAng = direksiyon.transform.rotation.eulerAngles.z;

                    float difAng = secondAng - firstAng;
                    float angle = difAng * sensitive;
                    firstAng = secondAng;
                    Quaternion qua = direksiyonTexture.transform.rotation;
                    if (angle < 50 && angle > -50)
                    {
                        if (angle < -0.01f)
                        {
                            yon = "<--";
							if (tAngle + angle < -350) {
							yon += " Durdur";
							direksiyonTexture.transform.rotation = Quaternion.Euler (0, 0, -360);
							tAngle = -360;
							} else {
							direksiyonTexture.transform.rotation = qua * Quaternion.Euler (0, 0, -angle);
							tAngle += angle;
							}
                        }
                        else if (angle > 0.01f)
                        {
                            yon = "-->";
							if (tAngle + angle > 350) {
							yon += " Durdur";
							direksiyonTexture.transform.rotation = Quaternion.Euler (0, 0, 360);
							tAngle = 360;
							} else {
							direksiyonTexture.transform.rotation = qua * Quaternion.Euler (0, 0, -angle);
							tAngle += angle;
							}
                        }
                    }
                }
                else if (Input.touchCount == 1)
                {
                    TouchID = -1;
                    touchOut = true;
                }
            }
            else if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
            {
                if (TouchID == t.fingerId)
                {
                    touchOut = true;
                }
            }
        }
    }
    bool TouchIn(Touch drag)//Dokunmanın isabet edip etmediği yandaki metotla kontrol ediyoruz.
    {
        Ray vTouch = kamera.ScreenPointToRay(drag.position);
        RaycastHit hit;
        if (Physics.Raycast(vTouch.origin, vTouch.direction, out hit, 100))
        {
            if (hit.collider.gameObject.tag == "gear")
            {
                GameObject.Find("gear").SendMessage("touchGear");
            }
            if (hit.collider.gameObject.transform.tag == "direksiyon")
            {
               
                return true;
            }
            else
            {
                
                return false;
            }
        }
        else
        {
            
            return false;
        }
    }
}
