/*
 * Wraps PlayerPrefs so every value is stored as a string under a transformed key, with the value
 * passed through Security's encoding calls. Getters try the transformed key first. Next they try a
 * plain-key entry, which they rewrite under the transformed key and then delete. Otherwise they
 * return the default, or 0 or an empty string. HasKey sees only transformed entries.
 */
using System;
using UnityEngine;

public class UserPrefs
{
	/// <summary>
	/// secKey cycles through this string character by character. Changing it leaves values written
	/// earlier under keys that can no longer be found.
	/// </summary>
	private const string encrypt = "ENCRYPTION_KEY_PLACEHOLDER";
	
	public static void SetInt(string key, int val)
	{
		PlayerPrefs.SetString(secKey(key), Security.secInt(val));
	}

	public static void SetFloat(string key, float val)
	{
		PlayerPrefs.SetString(secKey(key), Security.secFloat(val));
	}

	public static void SetString(string key, string val)
	{
		PlayerPrefs.SetString(secKey(key), Security.secString(val));
	}

	public static int GetInt(string key, int def)
	{
		if (PlayerPrefs.HasKey(secKey(key)))
			return Security.unSecInt(PlayerPrefs.GetString(secKey(key)));
		else if (PlayerPrefs.HasKey(key))
		{
			// Migrates a plain PlayerPrefs int; after this block only the transformed entry
			// remains.
			int temp = PlayerPrefs.GetInt(key);
			SetInt(key, temp);
			PlayerPrefs.DeleteKey(key);
			return temp;
		}
		return def;
	}

	public static int GetInt(string key)
	{
		if (PlayerPrefs.HasKey(secKey(key)))
			return Security.unSecInt(PlayerPrefs.GetString(secKey(key)));
		else if (PlayerPrefs.HasKey(key))
		{
			int temp = PlayerPrefs.GetInt(key);
			SetInt(key, temp);
			PlayerPrefs.DeleteKey(key);
			return temp;
		}
		return 0;
	}
	
	public static float GetFloat(string key, float def)
	{
		if (PlayerPrefs.HasKey(secKey(key)))
			return Security.unSecFloat(PlayerPrefs.GetString(secKey(key)));
		else if (PlayerPrefs.HasKey(key))
		{
			float temp = PlayerPrefs.GetFloat(key);
			SetFloat(key, temp);
			PlayerPrefs.DeleteKey(key);
			return temp;
		}
		return def;
	}

	public static float GetFloat(string key)
	{
		if (PlayerPrefs.HasKey(secKey(key)))
			return Security.unSecFloat(PlayerPrefs.GetString(secKey(key)));
		else if (PlayerPrefs.HasKey(key))
		{
			float temp = PlayerPrefs.GetFloat(key);
			SetFloat(key, temp);
			PlayerPrefs.DeleteKey(key);
			return temp;
		}
		return 0f;
	}
	
	public static string GetString(string key, string def)
	{
		if (PlayerPrefs.HasKey(secKey(key)))
			return Security.unSecString(PlayerPrefs.GetString(secKey(key)));
		else if (PlayerPrefs.HasKey(key))
		{
			string temp = PlayerPrefs.GetString(key);
			SetString(key, temp);
			PlayerPrefs.DeleteKey(key);
			return temp;
		}
		return def;
	}

	public static string GetString(string key)
	{
		if (PlayerPrefs.HasKey(secKey(key)))
			return Security.unSecString(PlayerPrefs.GetString(secKey(key)));
		else if (PlayerPrefs.HasKey(key))
		{
			string temp = PlayerPrefs.GetString(key);
			SetString(key, temp);
			PlayerPrefs.DeleteKey(key);
			return temp;
		}
		return string.Empty;
	}

	/// <summary>
	/// Removes the transformed entry if present, otherwise the plain one, never both in one call.
	/// </summary>
	public static void DeleteKey(string key)
	{
		if (PlayerPrefs.HasKey(secKey(key)))
		{
			PlayerPrefs.DeleteKey(secKey(key));
		}
		else
		{
			PlayerPrefs.DeleteKey(key);
		}
	}

	public static void DeleteAll()
	{
		// Clears every PlayerPrefs entry, including ones not written through this class.
		PlayerPrefs.DeleteAll();
	}

	public static bool HasKey(string key)
	{
		return PlayerPrefs.HasKey(secKey(key));
	}
	
	private static string secKey(string key)
	{
		string secKey = string.Empty;
		int ii = 0;
		for (int i = 0; i <= key.Length - 1; i++)
		{
			// Adds each key character's code to the matching code of the encrypt constant, cycling
			// through it, modulo 255. For example, codes 200 and 100 give 300 % 255 = 45. An empty
			// key gives an empty string.
			secKey += System.Convert.ToChar((System.Convert.ToInt32(key[i]) + System.Convert.ToInt32(encrypt[ii])) % 255);
			ii++;
			if (ii == encrypt.Length)
				ii = 0;
		}
		return secKey;
	}
	
	private static string unsecKey(string encKey)
	{
		string srcKey = string.Empty;
		int temp = 0;
		int ii = 0;
		for (int i = 0; i <= encKey.Length - 1; i++)
		{
			// Subtracts the same cycled codes and wraps negative results up by 255: 45 minus 100
			// is -55, plus 255 gives 200.
			temp = System.Convert.ToInt32(encKey[i]) - System.Convert.ToInt32(encrypt[ii]);
			if (temp <= 0)
				temp += 255;
			else
				temp %= 255;
			srcKey += System.Convert.ToChar(temp);
			ii++;
			if (ii == encrypt.Length)
				ii = 0;
		}
		return srcKey;
	}
}
