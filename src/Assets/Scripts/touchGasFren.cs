/*
 * Draws gas, brake and gear buttons near the bottom-right of the screen with IMGUI and tracks them
 * from multi-touch input. Update assigns each new touch to at most one button, checking gas, then
 * brake, then gear. It remembers the finger for gas and brake, so only that finger's release
 * clears the button. A tap on the gear flips between drive and reverse. OnGUI draws the buttons
 * and also changes gazValue: it ramps up while gas is held in drive, is fixed at -0.8 in reverse,
 * and decays after release.
 */
using UnityEngine;

public class touchGasFren : MonoBehaviour {

    #region gazfren
    public Texture2D textureGaz_touch;
    public Texture2D textureGaz_norm;
    public Texture2D textureFren_norm;
    public Texture2D textureFren_touch;
    public Texture2D textureGear_D;
    public Texture2D textureGear_R;
    
    public GUIText dbg;

    public float gazValue;
    public float step_gazValue = 2f;
    public float speedLimit = 40f;

    /// <summary>
    /// Inverted flags: true means not pressed. A Began touch clears the flag and the matching
    /// finger's end sets it again, so isGaz and isFren return true while the button is up.
    /// </summary>
    bool touchGaz = true;
    bool touchFren = true;
    int gazFinger, frenFinger;

    /// <summary>
    /// True is drive (texture D) and false is reverse (texture R).
    /// </summary>
    bool gear = true;

    Rect rectGaz;
    Rect rectFren;
    Rect rectGear;
    #endregion

    void Start() {

        // On an 800×480 screen, gas sits at (680, 309), brake at (510, 364), and the gear at (704,
        // 149), centred 40 pixels above gas, all in GUI coordinates with a top-left origin.
        rectGaz.width = 100;
        rectGaz.height = 151;
        rectGaz.x = Screen.width-120;
        rectGaz.y = Screen.height-171;

        rectFren.width = 150;
        rectFren.height = 96;
        rectFren.x = Screen.width - 120 - 170;
        rectFren.y = Screen.height - 116;

        rectGear.width = 52;
        rectGear.height = 120;
        rectGear.x = Screen.width - (rectGear.width / 2) - 20 - (rectGaz.width / 2);
        rectGear.y = rectGaz.y - 40 - rectGear.height;

    }

    void Update() {

        Touch td;
        td = new Touch();

        if (Input.touchCount != 0) {

            for (int i = 0; i < Input.touchCount; i++) {

                td = Input.GetTouch(i);

                if (td.phase == TouchPhase.Began) {
                    if (isTouch(td)) {
                        touchGaz = false;
                        gazFinger = td.fingerId;
                    }
                    else if (IsTouchFren(td)) {
                            touchFren = false;
                            frenFinger = td.fingerId;
                        }
                    else if (IsTouchGear(td)) {
                        this.gear = !this.gear;
                        // Switching gear resets gazValue so the ramp starts again from zero.
                        gazValue = 0f;
                    }
                }

                // Only the finger recorded when the button was pressed can release it.
                if (td.phase == TouchPhase.Ended || td.phase == TouchPhase.Canceled) {
                    if (!touchGaz && td.fingerId == gazFinger) {
                        touchGaz = true;
                    } else if (!touchFren && td.fingerId == frenFinger) {
                        touchFren = true;
                    }
                }
                
            }
        }

    }

    #region draw gaz frren

    void OnGUI() {

        
        if (!touchGaz) {
            GUI.DrawTexture(rectGaz, textureGaz_touch);
            
            // The value changes once per OnGUI call, which Unity can make more than once per
            // frame. With step 2 and limit 40 it climbs 0, 2, … 40, then once more to 42 and
            // stops.
            if (gear) {
                if (gazValue < 0f) {
                    gazValue = 0f;
                }
                if (gazValue <= speedLimit) {
                    gazValue += step_gazValue;
                }
            } else {            
                // In reverse, any value at or above -10 is set to -0.8, so reverse gives a
                // constant -0.8.
                if (gazValue >= -10f) {
                    gazValue = -0.8f;
                }
            }
        }
        else {
            GUI.DrawTexture(rectGaz, textureGaz_norm);
            if (gazValue > 0f) {
                // After release the value falls by 0.1 per call until it reaches zero or just
                // below.
                gazValue -= 0.1f;
            }
        }

        if (!touchFren) {
            GUI.DrawTexture(rectFren, textureFren_touch);
        } 
        else {
            GUI.DrawTexture(rectFren, textureFren_norm);
        }

        if (gear) {
            GUI.DrawTexture(rectGear, textureGear_D);
        } else {
            GUI.DrawTexture(rectGear, textureGear_R);
        }
    }
    #endregion

    bool isTouch(Touch drags) {
        // Touch positions have a bottom-left origin and the rectangles a top-left one, so y is
        // flipped before testing.
        Vector2 vect = new Vector2(drags.position.x, Screen.height - drags.position.y);
        if (rectGaz.Contains(vect)) {
            return true;
        }
        return false;
    }

    bool IsTouchFren(Touch drags) {
        Vector2 vect = new Vector2(drags.position.x, Screen.height - drags.position.y);
        if (rectFren.Contains(vect)) {
            return true;
        }
        return false;
    }

    bool IsTouchGear(Touch drags) {
        Vector2 vect = new Vector2(drags.position.x, Screen.height - drags.position.y);
        if (rectGear.Contains(vect)) {
            return true;
        }
        return false;
    }

    public bool isGaz() {
        return touchGaz;
    }

    public bool isFren() {
        return touchFren;
    }
}
