/*
 * Declares an easing delegate that maps one float to another, an enum of easing kinds, and a
 * parameterless bool predicate delegate.
 */
using System;
using UnityEngine;

#region Easing equations

public delegate float Easer(float t);
public enum EaseType
{
	Linear,
	QuadIn,
	QuadOut,
	QuadInOut,
	CubeIn,
	CubeOut,
	CubeInOut,
	BackIn,
	BackOut,
	BackInOut,
	ExpoIn,
	ExpoOut,
	ExpoInOut,
	SineIn,
	SineOut,
	SineInOut,
	ElasticIn,
	ElasticOut,
	ElasticInOut,
}

#endregion

#region Methods for objects

// Conditionally Called Predicate

public delegate bool Predicate();

#endregion
