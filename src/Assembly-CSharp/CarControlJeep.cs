/*
 * Runs the same driving and end-of-run loop as the car controller, for a jeep. Every motor torque
 * and every model wheel rotation is negated. End-state and brake-button torque is 90 instead of
 * 500, and levels load as "T2_" plus the level number. An inspector flag can turn off the crash
 * interstitial, and PauseGame acts in any state. CollWindow_Do draws retry and main-menu buttons
 * with the immediate-mode GUI.
 */
using UnityEngine;
using System.Timers;

public class CarControlJeep : MonoBehaviour
{
    public WheelCollider tekerOnSol;               //sol on teker
    public WheelCollider tekerOnSag;               //sag on teker
    public WheelCollider tekerArkaSol;               //sol arka teker
    public WheelCollider tekerArkaSag;               //sag arka teker
    public Transform modelTekerOnSol;              //sol on modelTeker
    public Transform modelTekerOnSag;              //sag on modelTeker
    public Transform modelTekerArkaSol;              //sol arka modelTeker
    public Transform modelTekerArkaSag;               //sag arka modelTeker
    public float tourq = 10f;                                 //tork degisim degeri
    public float steerAngle = 20f;                   //teker donme miktari
    public float carspeedlimit = 10f;
    ///control wheel
    direksiyon_01 control_wheelV2;
    /// <summary>
    /// Gas/brake control read each touch frame; Start assigns it from "gazfren".
    /// </summary>
    gazfrengear control_speedV2;
    //================
    public int level;
    public GUIText dbg;                   //hiz gostergesi
    public GameObject finishpanel, gameover;
    /// <summary>
    /// When false, Crash skips the interstitial and only shows the game-over panel.
    /// </summary>
    public bool showad = true;

    // debug modu aktif edilmisse PC den oyun oynanabilir
    bool debugEn;

    float cSpeed;

    /// <summary>
    /// End-state flags, cleared only in Start; once either is set, Update just brakes.
    /// </summary>
    bool CarCollision;
    bool finish;
    float pitch;
    AudioSource motorSound, crashSound, finishSound;
    System.Timers.Timer timer;
    /// <summary>
    /// Seconds counted while the timer runs; handed to the finish panel and then reset.
    /// </summary>
    ulong totalTime;
    bool pauseGame;
    camselectbutton camControlPanel;
    /// <summary>
    /// Start calisir 
    /// </summary>
    void Start()
    {
        // Saved volume, default 1, used for all three sources.
        float soundValue = PlayerPrefs.GetFloat("SOUND", 1);
        if (GameObject.Find("Interstitials") == null)
        {
            GameObject go = new GameObject();
            go.transform.name = "Interstitials";
            go.AddComponent("Interstitials");
            Setting.adsLoaded = true;
        }
        // Replaces any inspector value with 15 each time Start runs.
        carspeedlimit = 15;
        // These named objects must be active now; the end-of-run methods deactivate them.
        camControlPanel = GameObject.Find("camselect").GetComponent<camselectbutton>();
        GameObject control_s = GameObject.Find("direksiyon");
        control_wheelV2 = control_s.GetComponent<direksiyon_01>();
        control_s = GameObject.Find("gazfren");
        control_speedV2 = control_s.GetComponent<gazfrengear>();
        rigidbody.centerOfMass = new Vector3(0.2f, 0f, 0);
        CarCollision = false;
        finish = false;
        // Requires three AudioSources here, ordered motor, crash, finish.
        motorSound = GetComponents<AudioSource>()[0];
        crashSound = GetComponents<AudioSource>()[1];
        finishSound = GetComponents<AudioSource>()[2];
        motorSound.volume = soundValue;
        crashSound.volume = soundValue;
        finishSound.volume = soundValue;

        // Keyboard input only in the Windows editor; touch controls everywhere else.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            debugEn = true;
        }
        // Starts disabled; first movement starts it, and each 1000 ms tick adds a second.
        timer = new System.Timers.Timer();
        timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
        timer.Interval = 1000;
        totalTime = 0;
    }

    void timer_Elapsed(object sender, ElapsedEventArgs e)
    {
        totalTime++;
    }

    /// <summary>
    /// Update canland :)
    /// </summary>
    void Update()
    {
        // A paused frame does nothing at all.
        if (pauseGame) return;
        // araba yarisi bitti mi..
        if (finish)
        {
            // A lighter hold of 90 on every wheel at the finish and after a crash.
            tekerArkaSag.brakeTorque = 90;
            tekerArkaSol.brakeTorque = 90;
            tekerOnSag.brakeTorque = 90;
            tekerOnSol.brakeTorque = 90;
            return;
        }

        // araba kaza yapti mi..
        if (CarCollision)
        {
            tekerArkaSag.brakeTorque = 90;
            tekerArkaSol.brakeTorque = 90;
            tekerOnSag.brakeTorque = 90;
            tekerOnSol.brakeTorque = 90;
            return;
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("newmenu");
        }

        // arabanin hizi :)
        cSpeed = (2 * Mathf.PI * tekerOnSol.radius * tekerOnSag.rpm * 60) / 1000; // Formul , Devir , metre cinsinden
        cSpeed = Mathf.Round(cSpeed);
        // Divides by 7 here, so 30 gives a pitch of about 4.29. The pitch is set before this
        // frame's input is applied.
        pitch = (cSpeed / 7);
        motorSound.pitch = pitch;
        // DEBUG ARALIGI //
        if (debugEn)
        {
            Debug();
        }
        else
        {
            _TouchWheel();
            _TouchSpeed();
        }

        // Renderla || Onunde arabanin :)
        _RenderWheels();
    }

    /// <summary>
    /// Warning: Sadece DEBUG fonksiyonu [Bu Fonksiyon Bilerek Duzenlenmis]
    /// </summary>
    void Debug()
    {
        // In keyboard mode, any nonzero speed starts the timer if it is stopped and closes the
        // camera panel if it is open.
        if (cSpeed != 0f)
        {
            if (timer.Enabled == false)
            {
                timer.Start();
            }
            if (camControlPanel.togle)
            {
                camControlPanel.CloseCamPanel();
            }
        }
        // The axis is negated, so full Up (+1) with tourq 10 sets each wheel to −10.
        tekerOnSol.motorTorque = -(tourq * Input.GetAxis("Vertical"));
        tekerOnSag.motorTorque = -(tourq * Input.GetAxis("Vertical"));
        tekerArkaSag.motorTorque = -(tourq * Input.GetAxis("Vertical"));
        tekerArkaSol.motorTorque = -(tourq * Input.GetAxis("Vertical"));
        tekerOnSol.steerAngle = steerAngle * Input.GetAxis("Horizontal");
        tekerOnSag.steerAngle = steerAngle * Input.GetAxis("Horizontal");
        // Space brakes the front wheels; otherwise all four brakes are cleared every frame.
        if (Input.GetKey("space"))																	// Fren 
        {
            StopCar();
        }
        else
        {
            FreeCar();
        }
    }

    /// <summary>
    /// Hiz Butonu
    /// </summary>
    void _TouchSpeed()
    {
        // Gas starts the timer and closes the camera panel, then applies the negated gas value to
        // all wheels.
        if (control_speedV2.gazStatus)
        {
            if (timer.Enabled == false)
            {
                timer.Start();
            }
            if (camControlPanel.togle)
            {
                camControlPanel.CloseCamPanel();
            }
            tekerOnSol.motorTorque = -(tourq * control_speedV2.gazValue);
            tekerOnSag.motorTorque = -(tourq * control_speedV2.gazValue);
            tekerArkaSag.motorTorque = -(tourq * control_speedV2.gazValue);
            tekerArkaSol.motorTorque = -(tourq * control_speedV2.gazValue);
        }
        else if (control_speedV2.frenStatus)
        {
            tekerArkaSag.brakeTorque = 90;
            tekerArkaSol.brakeTorque = 90;
        }
        else
        {
            tekerArkaSag.brakeTorque = 0;
            tekerArkaSol.brakeTorque = 0;
            tekerOnSol.motorTorque = 0f;
            tekerOnSag.motorTorque = 0f;
            tekerArkaSag.motorTorque = 0f;
            tekerArkaSol.motorTorque = 0f;
        }
    }

    /// <summary>
    /// Teker Butonu
    /// </summary>
    void _TouchWheel()
    {
        // The control's angle goes to both front colliders without scaling.
        tekerOnSol.steerAngle = control_wheelV2.difAngle;
        tekerOnSag.steerAngle = control_wheelV2.difAngle;
    }

    /// <summary>
    /// Teker Render , Teker dondurme falan bu fonksiyonda olur.
    /// </summary>
    void _RenderWheels()
    {
        // Yaw is the left front wheel's steer angle minus the model's x angle; both front models
        // use that one collider.
        modelTekerOnSol.localEulerAngles = new Vector3(modelTekerOnSol.localEulerAngles.x,
                                                    tekerOnSol.steerAngle * 1 - modelTekerOnSol.localEulerAngles.x,
                                                      modelTekerOnSol.localEulerAngles.z);
        modelTekerOnSag.localEulerAngles = new Vector3(modelTekerOnSag.localEulerAngles.x,
                                                     tekerOnSol.steerAngle * 1 - modelTekerOnSag.localEulerAngles.x,
                                                       modelTekerOnSag.localEulerAngles.z);
        // Negated spin, so 120 rpm at a deltaTime of 0.02 turns the model −14.4° this frame.
        modelTekerOnSag.Rotate(0, 0, -(tekerOnSag.rpm / 60 * 360 * Time.deltaTime));
        modelTekerOnSol.Rotate(0, 0, -(tekerOnSol.rpm / 60 * 360 * Time.deltaTime));
        modelTekerArkaSag.Rotate(0, 0, -(tekerArkaSag.rpm / 60 * 360 * Time.deltaTime));
        modelTekerArkaSol.Rotate(0, 0, -(tekerArkaSol.rpm / 60 * 360 * Time.deltaTime));
    }

    /// <summary>
    /// Debug Fren Fonksiyonu
    /// </summary>
    void StopCar()
    {
        // Front-wheel keyboard brake at 90.
        tekerOnSag.brakeTorque = 90;
        tekerOnSol.brakeTorque = 90;
    }

    /// <summary>
    /// Debug Frenleme keser (freni birakiyormusum gibi)
    /// </summary>
    void FreeCar()
    {
        tekerOnSag.brakeTorque = 0;
        tekerOnSol.brakeTorque = 0;
        tekerArkaSag.brakeTorque = 0;
        tekerArkaSol.brakeTorque = 0;
    }
    /// <summary>
    /// Only the first end state counts: crashes are ignored after finishing, and the finish is
    /// ignored after a crash.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        if ((other.gameObject.tag == "engel") || (other.gameObject.tag == "kaldirim"))
        {
            if (!finish && !CarCollision)
            {
                CarCollision = true;
                Crash();
            }
        }
        else if (other.gameObject.tag == "finish")
        {
            if (!CarCollision)
            {
                // The time is frozen before the finish panel reads it.
                timer.Stop();
                timer.Dispose();
                finish = true;
                SoftLight();
            }
        }
    }
    /// <summary>
    /// Shows the ad only if showad is set; the panel work below runs once, guarded by the light
    /// intensity.
    /// </summary>
    void Crash()
    {
        if (showad)
            Interstitials.showAd();
        Light lt = GameObject.Find("Directional light").GetComponent<Light>();
        if (lt.intensity > 0.2f)
        {
            GameObject.Find("camselect").SetActive(false);
            GameObject.Find("gazfren").SetActive(false);
            GameObject.Find("direksiyonControl").SetActive(false);
            lt.intensity = 0.2f;
            this.gameover.SetActive(true);
            // Crash text taken from the language table row given by the saved LANG index.
            GameObject.Find("gameover/Label").GetComponent<UILabel>().text = LNG.LNG_TABLE[PlayerPrefs.GetInt("LANG", 0),LNG.CRASH];
            crashSound.Play();
            motorSound.volume = 0f;            
        }
    }

    /// <summary>
    /// Immediate-mode window body. It places two 100 × 100 buttons 100 px right and left of the
    /// centre the helper returns. "Tekrar Dene" reloads "T2_" plus level, and "Ana Menu" loads
    /// "start", both synchronously.
    /// </summary>
    void CollWindow_Do(int id)
    {
        float xc = BrireVel.Tools.GetCenter_X(100, Screen.width / 2);
        float yc = BrireVel.Tools.GetCenter_Y(100, Screen.height / 2);
        if (GUI.Button(new Rect(xc + 100, yc, 100, 100), "Tekrar Dene"))
        {
            Application.LoadLevel("T2_" + level);
        }

        if (GUI.Button(new Rect(xc - 100, yc, 100, 100), "Ana Menu"))
        {
            Application.LoadLevel("start");
        }
    }

    /// <summary>
    /// Runs once, because it drops the intensity to the 0.2 threshold. It hides the controls, shows
    /// the finish panel and plays the finish sound.
    /// </summary>
    void SoftLight()
    {
        Light lt = GameObject.Find("Directional light").GetComponent<Light>();
        if (lt.intensity > 0.2f)
        {
            GameObject.Find("camselect").SetActive(false);
            GameObject.Find("gazfren").SetActive(false);
            GameObject.Find("direksiyonControl").SetActive(false);
            lt.intensity = 0.2f;
            this.finishpanel.SetActive(true);

            // Passes category 1 with the level and seconds taken, then clears the count.
            this.finishpanel.GetComponent<finishpanel>().ShowStars(level, totalTime, 1);//Kategori 1 ise sayi 1
            totalTime = 0;
            motorSound.volume = 0f;
            finishSound.Play();
        }
    }

    /// <summary>
    /// Level 4 asynchronously loads "T2_5" while the finish panel fades to 0.2.
    /// </summary>
    void NextScene()
    {
        Application.LoadLevelAsync("T2_" + (level + 1));
        this.finishpanel.GetComponent<UIPanel>().alpha = 0.2f;

    }

    /// <summary>
    /// Reloads "T2_" plus level and fades both end panels.
    /// </summary>
    void ReplayLevel()
    {
        Application.LoadLevelAsync("T2_" + level);
        this.gameover.GetComponent<UIPanel>().alpha = 0.2f;
        this.finishpanel.GetComponent<UIPanel>().alpha = 0.2f;
    }

    /// <summary>
    /// Records theme 1 as the one to return to.
    /// </summary>
    void BackThemaClick()
    {
        PlayerPrefs.SetInt("REPLAYTHEMA", 1);
    }

    /// <summary>
    /// No state check here, so pausing also works after a crash or finish; it holds all wheels at
    /// 500.
    /// </summary>
    void PauseGame()
    {
        timer.Stop();
        pauseGame = true;
        tekerArkaSag.brakeTorque = 500;
        tekerArkaSol.brakeTorque = 500;
        tekerOnSag.brakeTorque = 500;
        tekerOnSol.brakeTorque = 500;
    }

    /// <summary>
    /// Releases all brakes; if an end flag is set, Update reapplies 90 on the next frame.
    /// </summary>
    void ContinueGame()
    {
        pauseGame = false;
        timer.Start();
        tekerArkaSag.brakeTorque = 0;
        tekerArkaSol.brakeTorque = 0;
        tekerOnSag.brakeTorque = 0;
        tekerOnSol.brakeTorque = 0;
    }

    /// <summary>
    /// Disposes the timer with the component.
    /// </summary>
    void OnDestroy()
    {
        timer.Dispose();
    }
}
