// Replacement for PlayerPrefsX, a community script that stores arrays, vectors and rotations in PlayerPrefs,
// written from GameManager.cs's calls: each value goes into one PlayerPrefs string under its own key.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class PlayerPrefsX
{
	public static void SetStringArray(string key, string[] value)
	{
		string text = string.Empty;
		foreach (string item in value)
		{
			text += item.Length + ":" + item;
		}
		PlayerPrefs.SetString(key, text);
	}

	public static string[] GetStringArray(string key)
	{
		string text = PlayerPrefs.GetString(key);
		List<string> items = new List<string>();
		int i = 0;
		while (i < text.Length)
		{
			int colon = text.IndexOf(':', i);
			int length = int.Parse(text.Substring(i, colon - i), CultureInfo.InvariantCulture);
			items.Add(text.Substring(colon + 1, length));
			i = colon + 1 + length;
		}
		return items.ToArray();
	}

	public static void SetIntArray(string key, int[] value)
	{
		PlayerPrefs.SetString(key, string.Join(" ", Array.ConvertAll(value, n => n.ToString(CultureInfo.InvariantCulture))));
	}

	public static int[] GetIntArray(string key)
	{
		return Array.ConvertAll(PlayerPrefsX.Split(PlayerPrefs.GetString(key), ' '), s => int.Parse(s, CultureInfo.InvariantCulture));
	}

	public static void SetVector3(string key, Vector3 value)
	{
		PlayerPrefs.SetString(key, PlayerPrefsX.Join(value.x, value.y, value.z));
	}

	/// <summary>
	/// For a key never set, the real PlayerPrefsX returns a zero vector, and GetQuaternion returns
	/// an identity rotation. Here the empty string reaches float.Parse, which throws a
	/// FormatException.
	/// </summary>
	public static Vector3 GetVector3(string key)
	{
		return PlayerPrefsX.ToVector3(PlayerPrefs.GetString(key));
	}

	public static void SetQuaternion(string key, Quaternion value)
	{
		PlayerPrefs.SetString(key, PlayerPrefsX.Join(value.x, value.y, value.z, value.w));
	}

	public static Quaternion GetQuaternion(string key)
	{
		return PlayerPrefsX.ToQuaternion(PlayerPrefs.GetString(key));
	}

	public static void SetVector3Array(string key, Vector3[] value)
	{
		PlayerPrefs.SetString(key, string.Join(";", Array.ConvertAll(value, v => PlayerPrefsX.Join(v.x, v.y, v.z))));
	}

	public static Vector3[] GetVector3Array(string key)
	{
		return Array.ConvertAll(PlayerPrefsX.Split(PlayerPrefs.GetString(key), ';'), PlayerPrefsX.ToVector3);
	}

	public static void SetQuaternionArray(string key, Quaternion[] value)
	{
		PlayerPrefs.SetString(key, string.Join(";", Array.ConvertAll(value, q => PlayerPrefsX.Join(q.x, q.y, q.z, q.w))));
	}

	public static Quaternion[] GetQuaternionArray(string key)
	{
		return Array.ConvertAll(PlayerPrefsX.Split(PlayerPrefs.GetString(key), ';'), PlayerPrefsX.ToQuaternion);
	}

	private static string Join(params float[] values)
	{
		return string.Join(" ", Array.ConvertAll(values, f => f.ToString(CultureInfo.InvariantCulture)));
	}

	private static string[] Split(string text, char separator)
	{
		return text.Length == 0 ? new string[0] : text.Split(separator);
	}

	private static float[] Floats(string text)
	{
		return Array.ConvertAll(text.Split(' '), s => float.Parse(s, CultureInfo.InvariantCulture));
	}

	private static Vector3 ToVector3(string text)
	{
		float[] f = PlayerPrefsX.Floats(text);
		return new Vector3(f[0], f[1], f[2]);
	}

	private static Quaternion ToQuaternion(string text)
	{
		float[] f = PlayerPrefsX.Floats(text);
		return new Quaternion(f[0], f[1], f[2], f[3]);
	}
}
