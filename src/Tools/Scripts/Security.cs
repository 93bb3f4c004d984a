using System;
using System.Globalization;
using System.Text;

public class Security
{
	private const string encrypt = "ENCRYPTION_KEY_PLACEHOLDER";
	
	public static string secInt(int val)
	{
		return secString(val.ToString(CultureInfo.InvariantCulture));
	}

	public static int unSecInt(string val)
	{
		return int.Parse(unSecString(val), CultureInfo.InvariantCulture);
	}

	public static string secFloat(float val)
	{
		return secString(val.ToString("R", CultureInfo.InvariantCulture));
	}

	public static float unSecFloat(string val)
	{
		return float.Parse(unSecString(val), CultureInfo.InvariantCulture);
	}

	public static string secString(string val)
	{
		return Convert.ToBase64String(mix(Encoding.UTF8.GetBytes(val)));
	}

	public static string unSecString(string val)
	{
		return Encoding.UTF8.GetString(mix(Convert.FromBase64String(val)));
	}
	
	private static byte[] mix(byte[] data)
	{
		for (int i = 0; i <= data.Length - 1; i++)
			data[i] ^= (byte)encrypt[i % encrypt.Length];
		return data;
	}
}
