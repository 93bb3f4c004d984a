/*
 * Draws an on-screen steering wheel in the bottom-left 250-pixel square and turns drags inside it
 * into an angle nAngle, clamped to ±360. Update reads the touches. When the wheel touch ends, or
 * no touches exist, it steps the angle back toward zero by 20 degrees per frame. OnGUI draws the
 * rotated texture and sets difAngle to nAngle divided by sensWheel, also printing the value on
 * screen.
 */
using UnityEngine;

public class touchManager : MonoBehaviour {

    #region Wheel
    public Texture2D texture_stWheel;
    public GUIText dbg;
    Rect rect_stWheel;

    bool backDirect = false;
    float nAngle = 0.0f;

    float BeganX;
    float BeganY;
    float MoveX;
    float MoveY;
    int currentTouch;

    /// <summary>
    /// Set only in OnGUI as nAngle / sensWheel; with sensWheel 10, the ±360 clamp limits it to ±36.
    /// </summary>
    public float difAngle = 0f;
    public float stWheel = 2.5f;
    public float sensWheel = 10f;
    #endregion
    
    void Start() {
        rect_stWheel = new Rect(0, Screen.height - 250, 250, 250);
    }

    void Update() {
        _TouchControl();
    }

    void OnGUI() {
        // RotateAroundPivot changes GUI.matrix, so the matrix is restored to keep the label from
        // being drawn rotated.
        Matrix4x4 oldMat = GUI.matrix;
        _DrawStWheel();
        GUI.matrix = oldMat;
        difAngle = nAngle / sensWheel;
        GUI.Label(new Rect(100, 100, 100, 100), difAngle.ToString());
    }


    #region Wheel
    void _DrawStWheel() {
        if (nAngle > 360f) {
            nAngle = 360f;
        }

        if (nAngle <= -360) {
            nAngle = -360;
        }

        // The pivot is the centre of rect_stWheel in GUI coordinates.
        GUIUtility.RotateAroundPivot(nAngle, new Vector2(125f, Screen.height - 125));
        GUI.DrawTexture(rect_stWheel, texture_stWheel);
    }

    void _TouchControl() {

        // Return-to-centre example: 47.3 rounds to 47, then goes 27, then 7. The next frame, 7
        // falls inside the ±20 band and becomes 0, which ends the return.
        if (backDirect) {

            nAngle = Mathf.Round(nAngle);

            if (nAngle < 0 && nAngle > -20) {
                nAngle = 0;
            }

            if (nAngle > 0 && nAngle < 20) {
                nAngle = 0;
            }

            if (nAngle > 0) {
               nAngle-= 20;
            }
            else if (nAngle < 0) {
               nAngle += 20;
            }

            else if (nAngle == 0) {
                backDirect = false;
            } else if (nAngle > 0 && nAngle < 10) {
                backDirect = false;
                nAngle = 0;
            } 

        }


        if (Input.touchCount != 0) {

            for (int i = 0; i < Input.touchCount; i++) {

                Touch td = Input.GetTouch(i);

                if (td.phase == TouchPhase.Began) {
                        if (IsTouch(td)) {
                            // Records the loop index rather than the fingerId, and the Ended check
                            // below compares with that same index.
                            currentTouch = i;
                            backDirect = false;
                            BeganX = td.position.x;
                            BeganY = td.position.y;
                        }
                }

                if (td.phase == TouchPhase.Moved) {
                    if (IsTouch(td)) {
                        backDirect = false;
                        MoveX = td.position.x;
                        MoveY = td.position.y;
                        // The sign of each delta depends on which quadrant around the centre (125,
                        // 125) the previous point lies in, so a circular drag turns the wheel one
                        // way. For example, from (200, 200) to (210, 200), the angle rises by 10 /
                        // 2.5 = 4.
                        if (BeganX > 125) {
                            if (BeganY > 125) {
                                nAngle += ((MoveX - BeganX) / stWheel);
                                nAngle -= ((MoveY - BeganY) / stWheel);
                            } else {
                                nAngle -= ((MoveX - BeganX) / stWheel);
                                nAngle -= ((MoveY - BeganY) / stWheel);
                            }
                        } else {
                            if (BeganY > 125) {
                                nAngle += ((MoveX - BeganX) / stWheel);
                                nAngle += ((MoveY - BeganY) / stWheel);
                            } else {
                                nAngle -= ((MoveX - BeganX) / stWheel);
                                nAngle += ((MoveY - BeganY) / stWheel);
                            }
                        }
                        // The reference point moves to the current position, so each Moved event
                        // adds only the new delta.
                        BeganX = td.position.x;
                        BeganY = td.position.y;
                    }
                }

                if (td.phase == TouchPhase.Ended) {
                    if (currentTouch == i) {
                        backDirect = true;
                    }
                }

            }
        } else {
            backDirect = true;
        }
    }

    /// <summary>
    /// Tests the bottom-left 250×250 square in touch coordinates, edges excluded; this is the
    /// square rect_stWheel covers in GUI coordinates.
    /// </summary>
    bool IsTouch(Touch drags) {
        if (drags.position.x > 0) {
            if (drags.position.x < 250) {
                if (drags.position.y > 0) {
                    if (drags.position.y < 250) {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    #endregion

}
