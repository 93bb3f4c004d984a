using UnityEngine;

/// <summary>
/// SetCount and SetOk messages sent to "menu" are not handled by this class.
/// </summary>
public class menu : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{

	}
}
