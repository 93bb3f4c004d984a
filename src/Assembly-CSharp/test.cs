/*
 * Turns a steering-wheel sprite with the mouse. Each frame it raycasts from the camera, and when
 * the ray hits an object tagged "direksiyon" it sets gSpr's rotation from the pointer's world
 * position. It then measures how far gSpr's z angle moved since the last call, scales that by a
 * slider-set sensitivity and rotates spr by the opposite amount. A label shows these values when
 * there is movement.
 */
using UnityEngine;

public class test : MonoBehaviour
{

    public Camera kamera;
    public GameObject spr, gSpr;
    public UILabel label;
    public UISlider sensitiveSlider;
    private float firstAng;
    private float sensitive = 1;
    // Use this for initialization
    void Start()
    {
        firstAng = gSpr.transform.rotation.eulerAngles.z;
        // The slider value plus 0.05, so a slider value of 0 still gives 0.05.
        sensitive = sensitiveSlider.sliderValue + 0.05f;
    }
    void OnCollisionEnter(Collision other)
    {
        Debug.Log(other.transform.tag);
    }
    // Update is called once per frame
    void Update()
    {

        Ray ray = kamera.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // Only hits within 100 units of the camera count.
        if (Physics.Raycast(ray.origin, ray.direction, out hit, 100))
        {
            if (hit.collider.gameObject.transform.tag == "direksiyon")
            {
                direksiyonControl();

            }
        }
    }

    void direksiyonControl()
    {
        Vector3 vc = kamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

        // The world point's x and y go directly into the quaternion's x and y, with z and w set to
        // 0.
        gSpr.transform.rotation = new Quaternion(vc.x, vc.y, 0, 0);

        float currentAng = gSpr.transform.rotation.eulerAngles.z;
        // Frame-to-frame change. For example, from 10° to 14° with a sensitivity of 1.05 gives 4
        // and 4.2, and spr turns −4.2°.
        float speedAngX = currentAng - firstAng;
        float diffAng = speedAngX * sensitive;

        if (speedAngX != 0)
        {
            label.text =
            "cur : " + speedAngX.ToString() + "\r\n" +
            "diff : " + diffAng.ToString() + "\r\n" +
            "Last : " + currentAng.ToString() + "\r\n" +
            "Firs : " + firstAng.ToString() + "\r\n" +
            "Sens : " + sensitive.ToString();
        }

        // Storing the current angle makes the next call measure only the new change.
        firstAng = currentAng;

        Quaternion qa = spr.transform.rotation;

        // Changes of 30° or more are skipped, for example when Euler angles wrap from 359 to 1 and
        // give −358.
        if ((diffAng < 30) && (diffAng > -30))
        {
            spr.transform.rotation = qa * Quaternion.Euler(0, 0, -diffAng);
        }

    }

    void OnSliderChange()
    {
        // Recomputes the sensitivity with the same 0.05 offset used in Start.
        sensitive = sensitiveSlider.sliderValue + 0.05f;
    }

}
