/*
 * Calls a static "register" method on an Android Java class when the object starts.
 */
using UnityEngine;

public class Push : MonoBehaviour
{
    static AndroidJavaClass clazz;

    // Use this for initialization
    void Start()
    {
        clazz = new AndroidJavaClass("net.solnozo.tools.Main");

        clazz.CallStatic("register");
    }
}
