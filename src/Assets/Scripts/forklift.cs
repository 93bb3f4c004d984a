/*
 * Drives a four-wheel vehicle built from WheelColliders and decides how one level ends. Each
 * Update computes speed from wheel rpm, reads either the keyboard (in the Windows editor) or the
 * steering and gas/brake components found by name in Start, sets motor torque, rear-wheel steering
 * and brakes, then turns the wheel models to match. A container or box collision, or a BoxCrash
 * message, ends the run through Crash; a finish collision or the palette tween path ends it
 * through SoftLight. Both dim the directional light to 0.2 and use that intensity as the guard
 * that lets only the first of them show its panel.
 */
using System;
using UnityEngine;
using System.Timers;

public class forklift : MonoBehaviour {

    #region objet
    public WheelCollider tekerOnSol;
    public WheelCollider tekerOnSag;
    public WheelCollider tekerArkaSol;
    public WheelCollider tekerArkaSag;
    public Transform modelTekerOnSol;
    public Transform modelTekerOnSag;
    public Transform modelTekerArkaSol;
    public Transform modelTekerArkaSag;

    direksiyon_01 control_wheelV2;
    public gazfrengear control_speedV2;
    /// <summary>
    /// Passed to ShowStars and used to build the scene names T3_ followed by a number.
    /// </summary>
    public int level;
    public GUIText dbg;
    public GameObject finishpanel;
    public GameObject gameover;
    public TweenPosition paletTween;
    #endregion

    #region fiziksel
    /// <summary>
    /// Multiplied by the current input value and negated before being written as motorTorque on all
    /// four wheels.
    /// </summary>
    public float tourq = 10;
    public float steerAngle = 20;
    /// <summary>
    /// Compared with cSpeed; motor torque is applied only while cSpeed is strictly below this
    /// value.
    /// </summary>
    public float carspeedlimit = 10f;
    bool debugEn;
    #endregion

    #region diger
    float cSpeed;
    bool CarCollision;
    bool finish;
    float pitch;
    AudioSource motorSound;
    AudioSource crashSound;
    AudioSource finishSound;
    AudioSource yukBirak;
    AudioSource backSound;
    /// <summary>
    /// Counts whole seconds into totalTime; it is created in Start but first started only on the
    /// first nonzero speed or gas press.
    /// </summary>
    System.Timers.Timer timer;
    UInt64 totalTime;
    bool pauseGame;
    camselectbutton camControlPanel;
    #endregion

    void Start () {

        // Shared volume for all five audio sources; defaults to 1 when SOUND was never saved.
        float soundValue = PlayerPrefs.GetFloat("SOUND", 1);

        // If no object named Interstitials exists, one is created with that component added by
        // name, and Setting.adsLoaded is set.
        if (GameObject.Find("Interstitials") == null) {
            GameObject go = new GameObject();
            go.transform.name = "Interstitials";
            go.AddComponent("Interstitials");
            Setting.adsLoaded = true;
        }

        // These Find calls need active objects with exactly these names; Find returns null
        // otherwise and the GetComponent call then throws.
        camControlPanel = GameObject.Find("camselect").GetComponent<camselectbutton>();
        GameObject direk = GameObject.Find("direksiyon");
        control_wheelV2 = direk.GetComponent<direksiyon_01>();

        GameObject gaz = GameObject.Find("gazfren");
        control_speedV2 = gaz.GetComponent<gazfrengear>();
	
        // Sets the centre of mass in local space, which the wheel physics uses for how the body
        // tips and handles.
        rigidbody.centerOfMass = new Vector3(-0.55f, 0.0f, 2.0f);
        CarCollision = false;
        finish = false;

        // Needs at least five AudioSources on this object; indexes 0 to 4 go to motorSound,
        // crashSound, finishSound, yukBirak and backSound, in the order GetComponents returns
        // them.
        motorSound = GetComponents<AudioSource>()[0];
        crashSound = GetComponents<AudioSource>()[1];
        finishSound = GetComponents<AudioSource>()[2];
        yukBirak = GetComponents<AudioSource>()[3];
        backSound = GetComponents<AudioSource>()[4];

        motorSound.volume = soundValue;
        crashSound.volume = soundValue;
        finishSound.volume = soundValue;
        yukBirak.volume = soundValue;
        backSound.volume = soundValue;

        // Only in the Windows editor does Update take keyboard input through Debug instead of the
        // touch components.
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            debugEn = true;
        }

        timer = new System.Timers.Timer();
        timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
        // Interval of 1000 ms, so each Elapsed adds one second to totalTime.
        timer.Interval = 1000;
        totalTime = 0;

    }

    void timer_Elapsed(object sender, ElapsedEventArgs e) {
        totalTime++;
    }

    void Update () {

        // Pausing returns before the Escape check and wheel rendering, so the wheel models freeze
        // and the brakes set by PauseGame stay in place.
        if (pauseGame) {
            return;
        }

        // After finishing or crashing, each frame reapplies brake torque 70 on all wheels and
        // skips input, so neither keys nor touch can move the vehicle.
        if (finish) {
            tekerArkaSag.brakeTorque = 70;
            tekerArkaSol.brakeTorque = 70;
            tekerOnSag.brakeTorque = 70;
            tekerOnSol.brakeTorque = 70;
            return;
        }

        if (CarCollision) {
            tekerArkaSag.brakeTorque = 70;
            tekerArkaSol.brakeTorque = 70;
            tekerOnSag.brakeTorque = 70;
            tekerOnSol.brakeTorque = 70;
            return;
        }

        if(Input.GetKeyDown(KeyCode.Escape)){
            Application.LoadLevel("newmenu");
        }

        // Wheel circumference times rpm times 60 gives distance per hour, and the division by 1000
        // converts it; for example, radius 0.4 and rpm 100 give 2.513 × 100 × 60 / 1000 = 15.08,
        // rounded to 15.
        cSpeed = (2 * Mathf.PI * tekerOnSol.radius) * tekerOnSag.rpm * 60 / 1000;
        cSpeed = Mathf.Round(cSpeed);

        // With cSpeed 15 the motor pitch is 1.0; higher speeds raise it in proportion.
        pitch = cSpeed / 15;
        motorSound.pitch = pitch;

        if (debugEn) {
            Debug();
        } else {
            _TouchWheel();
            _TouchSpeed();
        }

        _RenderWheels();

	}

    void Debug() {

        // The first nonzero speed starts the lap timer and closes the camera panel if it is open.
        if (cSpeed != 0) {
            if (!timer.Enabled) {
                timer.Start();
            }
            if (camControlPanel.togle) {
                camControlPanel.CloseCamPanel();
            }
        }

        // Acts as a speed cap: with carspeedlimit 10, cSpeed 9 still gets torque, while cSpeed 10
        // sets all torque to zero and the vehicle coasts.
        if (carspeedlimit > cSpeed) {
            tekerOnSol.motorTorque = -(tourq * Input.GetAxis("Vertical"));
            tekerOnSag.motorTorque = -(tourq * Input.GetAxis("Vertical"));
            tekerArkaSag.motorTorque = -(tourq * Input.GetAxis("Vertical"));
            tekerArkaSol.motorTorque = -(tourq * Input.GetAxis("Vertical"));
        } else {
            tekerOnSol.motorTorque = 0.0f;
            tekerOnSag.motorTorque = 0.0f;
            tekerArkaSag.motorTorque = 0.0f;
            tekerArkaSol.motorTorque = 0.0f;
        }

        // Only the rear wheels steer; a Horizontal axis of 0.5 with steerAngle 20 gives -10
        // degrees.
        tekerArkaSol.steerAngle = -steerAngle * Input.GetAxis("Horizontal");
        tekerArkaSag.steerAngle = -steerAngle * Input.GetAxis("Horizontal");

        // Space applies brake torque 90 to the front wheels; otherwise FreeCar clears all four
        // brakes every frame.
        if (Input.GetKey("space") == true) {
            StopCar();
        } else {
            FreeCar();
        }

        if (cSpeed > 0) {
            if (!backSound.isPlaying) {
                backSound.Play();
            }
        } else {
            if (backSound.isPlaying) {
                backSound.Stop();
            }
        }

    }

    void _TouchSpeed() {

        // Three states: gas held applies torque, brake held sets the rear brakes, and neither
        // releases the rear brakes and zeroes torque.
        if (control_speedV2.gazStatus) {

            if (!timer.Enabled) {
                timer.Start();
            }

            if (camControlPanel.togle) {
                camControlPanel.CloseCamPanel();
            }

            if (carspeedlimit > cSpeed) {
                tekerOnSol.motorTorque = -(tourq * control_speedV2.gazValue);
                tekerOnSag.motorTorque = -(tourq * control_speedV2.gazValue);
                tekerArkaSag.motorTorque = -(tourq * control_speedV2.gazValue);
                tekerArkaSol.motorTorque = -(tourq * control_speedV2.gazValue);
            } else {
                tekerOnSol.motorTorque = 0.0f;
                tekerOnSag.motorTorque = 0.0f;
                tekerArkaSag.motorTorque = 0.0f;
                tekerArkaSol.motorTorque = 0.0f;
            }

        } else if (control_speedV2.frenStatus) {

            // Only the rear brakes are set here, and motor torque keeps the value it was last
            // given.
            tekerArkaSag.brakeTorque = 70;
            tekerArkaSol.brakeTorque = 70;

        } else {
            
            // With neither button held, the rear brakes are released and torque is zeroed, so the
            // vehicle rolls freely.
            tekerArkaSag.brakeTorque = 0;
            tekerArkaSol.brakeTorque = 0;

            tekerOnSol.motorTorque = 0.0f;
            tekerOnSag.motorTorque = 0.0f;

            tekerArkaSag.motorTorque = 0.0f;
            tekerArkaSol.motorTorque = 0.0f;

        }

        if (cSpeed > 0) {
            if (!backSound.isPlaying) {
                backSound.Play();
            }
        } else {
            if (backSound.isPlaying) {
                backSound.Stop();
            }
        }

    }

    void _TouchWheel() {

        // The steering component's difAngle is used unscaled, only negated, as the rear-wheel
        // steer angle.
        tekerArkaSol.steerAngle = -control_wheelV2.difAngle;
        tekerArkaSag.steerAngle = -control_wheelV2.difAngle;

    }


    /// <summary>
    /// Rendering Wheel and Direict
    /// </summary>
    void _RenderWheels() {

        // Both rear models take their yaw from tekerArkaSol.steerAngle, minus the model's current
        // x angle.
        modelTekerArkaSol.localEulerAngles = new Vector3(modelTekerArkaSol.localEulerAngles.x, (tekerArkaSol.steerAngle * 1) - modelTekerArkaSol.localEulerAngles.x, modelTekerArkaSol.localEulerAngles.z);
        modelTekerArkaSag.localEulerAngles = new Vector3(modelTekerArkaSag.localEulerAngles.x, (tekerArkaSol.steerAngle * 1) - modelTekerArkaSag.localEulerAngles.x, modelTekerArkaSag.localEulerAngles.z);

        // Spins each model by rpm / 60 × 360 degrees per second; at rpm 60 with a 0.02 s frame,
        // that is 7.2 degrees.
        modelTekerOnSag.Rotate(0, 0, -(tekerOnSag.rpm / 60 * 360 * Time.deltaTime));
        modelTekerOnSol.Rotate(0, 0, -(tekerOnSol.rpm / 60 * 360 * Time.deltaTime));

        modelTekerArkaSag.Rotate(0, 0, -(tekerArkaSag.rpm / 60 * 360 * Time.deltaTime));
        modelTekerArkaSol.Rotate(0, 0, -(tekerArkaSol.rpm / 60 * 360 * Time.deltaTime));

    }

    /// <summary>
    /// The car Stop
    /// </summary>
    void StopCar() {
        tekerOnSag.brakeTorque = 90;
        tekerOnSol.brakeTorque = 90;
    }

    /// <summary>
    /// The car continue the race
    /// </summary>
    void FreeCar() {
        tekerOnSag.brakeTorque = 0;
        tekerOnSol.brakeTorque = 0;
        tekerArkaSag.brakeTorque = 0;
        tekerArkaSol.brakeTorque = 0;
    }

    /// <summary>
    /// Crash the car
    /// </summary>
    void OnCollisionEnter(Collision other) {

        // A crash counts only before finishing and only once; finish counts only when no crash has
        // happened.
        if (other.gameObject.tag == "container" ||  other.gameObject.tag == "box") {
            if ( !finish && !CarCollision) {
                CarCollision = true;
                Crash();
            }
        } else if (other.gameObject.tag == "finish") {
            if (!CarCollision) {
                 finish = true;
                SoftLight();
            }
        }

    }

    void Crash() {

        // The ad is shown and backSound stopped on every call, before the light guard is checked.
        Interstitials.showAd();
        backSound.Stop();
        Light lt = GameObject.Find("Directional light").GetComponent<Light>();

        // Intensity above 0.2 means no end panel is showing yet; setting it to 0.2 below blocks
        // any later Crash or SoftLight from showing a second panel.
        if (lt.intensity > 0.2f) {
            GameObject.Find("camselect").SetActive(false);
            GameObject.Find("gazfren").SetActive(false);
            GameObject.Find("direksiyonControl").SetActive(false);
            lt.intensity = 0.2f;
            gameover.SetActive(true);
            // The language index comes from the LANG preference, defaulting to 0.
            GameObject.Find("gameover/Label").GetComponent<UILabel>().text = LNG.LNG_TABLE[PlayerPrefs.GetInt("LANG", 0), LNG.CRASH];
            crashSound.Play();
            motorSound.volume = 0;
        }
    }

    void SoftLight() {

        Light lt = GameObject.Find("Directional light").GetComponent<Light>();

        if (lt.intensity > 0.2f) {
            GameObject.Find("camselect").SetActive(false);
            GameObject.Find("gazfren").SetActive(false);
            GameObject.Find("direksiyonControl").SetActive(false);
            lt.intensity = 0.2f;
            finishpanel.SetActive(true);
            // Shows the stars for the elapsed seconds, then resets totalTime.
            finishpanel.GetComponent<finishpanel>().ShowStars(level, totalTime, 3);
            totalTime = 0;
            motorSound.volume = 0;
            finishSound.Play();
        }

    }

    void NextScene() {
        // For level 4 this loads T3_5.
        Application.LoadLevelAsync("T3_" + (level + 1).ToString());
        finishpanel.GetComponent<UIPanel>().alpha = 0.2f;
    }

    void ReplayLevel() {
        Application.LoadLevelAsync("T3_" + level.ToString());
        gameover.GetComponent<UIPanel>().alpha = 0.2f;
        finishpanel.GetComponent<UIPanel>().alpha = 0.2f;
    }

    /// <summary>
    /// Sets the crash flag without checking finish; Crash's light guard still prevents a second
    /// panel.
    /// </summary>
    void BoxCrash() {
        CarCollision = true;
        Crash();
    }

    void OnStartAnm() {

        // Stops and disposes the lap timer, so the time counted so far is final.
        timer.Stop();
        timer.Dispose();

        yukBirak.Play(1400);

        // Setting finish makes Update hold all brakes at 70 while the palette moves.
        finish = true;

        paletTween.Reset();
        paletTween.from = new Vector3(0.0f, 0.7669046f, 3.450415f);
        paletTween.to = new Vector3(0f, 0.05920196f, 3.450415f);
        paletTween.Play(true);
        // The tween is reset, given from and to positions, and played forward; the finish callback
        // names OnFinishAnm, which leads through OnFinishGame to SoftLight.
        paletTween.callWhenFinished = "OnFinishAnm";

    }

    void OnFinishGame() {

        // A crash that happened first keeps the finish from being shown.
        if (!CarCollision) {
            finishSound.Play();
            finish = true;
            SoftLight();
        }

    }

    void OnFinishAnm() {
        OnFinishGame();
    }

    void BackThemaClick() {
        // Stores 3 under REPLAYTHEMA.
        PlayerPrefs.SetInt("REPLAYTHEMA", 3);
    }

    void PauseGame() {

        timer.Stop();
        pauseGame = true;

        // Brake torque 500 holds the vehicle while Update returns early.
        tekerArkaSag.brakeTorque = 500;
        tekerArkaSol.brakeTorque = 500;
        tekerOnSag.brakeTorque = 500;
        tekerOnSol.brakeTorque = 500;

    }

    void ContinueGame() {

        pauseGame = false;
        // Restarts the lap timer and clears all four brakes.
        timer.Start();

        tekerArkaSag.brakeTorque = 0;
        tekerArkaSol.brakeTorque = 0;
        tekerOnSag.brakeTorque = 0;
        tekerOnSol.brakeTorque = 0;

    }

    void OnDestroy() {
        timer.Dispose();
    }
}
