/*
 * Builds a short text block of the device's model and OS release from Android Build values, for
 * bug reports. GetDeviceInfo joins GetDeviceModel and GetDeviceOSVersion, one per line, and
 * GetDeviceModel passes names through Capitalize.
 */
using System;
using Android.OS;
using System.Text;

//This class will get info for bug reporting purposes
namespace SEngine
{
	public class DeviceInfo
	{
		public static string GetDeviceInfo()
		{
			var builder = new StringBuilder();
			builder.Append("Model: ").AppendLine(GetDeviceModel());
			builder.Append("OS: ").AppendLine(GetDeviceOSVersion());
			return builder.ToString();
		}

		public static string GetDeviceModel()
		{
			string deviceManufacturer = Build.Device;
			string deviceModel = Build.Model;
			// Ordinal, so case-sensitive: Device "abc" with Model "abc 5" returns only "Abc",
			// while Model "Abc 5" gives "Abc Abc 5".
			if (deviceModel.StartsWith(deviceManufacturer, StringComparison.Ordinal))
			{
				return Capitalize(deviceManufacturer);
			}
			else
			{
				return Capitalize(deviceManufacturer) + " " + deviceModel;
			}
		}

		internal static string Capitalize(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return str;
			}
			var arr = str.ToCharArray();
			var capitalizenext = true;
			StringBuilder builder = new StringBuilder();
			foreach (var t in arr)
			{
				// Only whitespace resets the flag, so digits pass through and the next letter is
				// raised: "2nd gen" becomes "2Nd Gen".
				if (capitalizenext && Char.IsLetter(t))
				{
					builder.Append(Char.ToUpper(t));
					capitalizenext = false;
				}
				else
				{
					if (Char.IsWhiteSpace(t))
					{
						capitalizenext = true;
					}
					builder.Append(t);
				}
			}
			return builder.ToString();
		}

		public static string GetDeviceOSVersion()
		{
			return Build.VERSION.Release;
		}
	}
}
