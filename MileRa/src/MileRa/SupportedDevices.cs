/*
 * Singleton that classifies the running device into a tier, which other components use as a bit
 * index and an array index. It also records which compressed texture format the GPU supports. The
 * tier comes first from a model-name override list, then from memory, shader level, core count and
 * graphics version, and is cached in a static for the rest of the run. Detection reads the
 * instance's memory cut-off, so callers wait on the instance before asking.
 */
using Lorsalio.Utils;
using System;
using UnityEngine;

namespace MileRa
{
	public class SupportedDevices : MonoSingleton<SupportedDevices>
	{
		public enum AndroidTextureCompression
		{
			ASTC,
			ATC,
			DXT,
			ETC,
			ETC2,
			PVRTC
		}

		/// <summary>
		/// FeatureSupport bit masks and SupportedShaderLOD arrays use these values as integers.
		/// Inserting or reordering members therefore shifts what serialized masks and arrays mean.
		/// </summary>
		public enum Type
		{
			// Android ==============================
			AndroidUltraLow,
			AndroidLow,
			AndroidMid,
			AndroidHi,

			// iOS ==============================
			iUnsupported,
			iPhone4,
			iPad2,
			iPadMini1,
			iPhone4S,
			iPad3,
			iPhone5,
			iPod5,
			iPad4,
			iPadAir,
			iPadMini2,
			iPhone5S,
			iPhone5C,
			iPadMini3,
			iPadAir2,
			iPhone6,
			iPhone6Plus,
			iPadPro1,
			iPadMini4,
			iPhone6S,
			iPhone6SPlus,

			// Future device
			iFuture,
		}

		/// <summary>
		/// Stays ETC until Start runs detection.
		/// </summary>
		public static AndroidTextureCompression TextureCompression = AndroidTextureCompression.ETC;

		void Start()
		{
			DetermineAndroidCompressionType();
		}

		/// <summary>
		/// Formats are tried in a fixed order and the first supported one wins. ETC is the fallback
		/// when none of the five is supported.
		/// </summary>
		void DetermineAndroidCompressionType()
		{
			if (SystemInfo.SupportsTextureFormat(TextureFormat.PVRTC_RGBA4))
			{
				TextureCompression = AndroidTextureCompression.PVRTC;
			}
			else if (SystemInfo.SupportsTextureFormat(TextureFormat.DXT5))
			{
				TextureCompression = AndroidTextureCompression.DXT;
			}
			else if (SystemInfo.SupportsTextureFormat(TextureFormat.ATC_RGBA8))
			{
				TextureCompression = AndroidTextureCompression.ATC;
			}
			else if (SystemInfo.SupportsTextureFormat(TextureFormat.ASTC_RGBA_8x8))
			{
				TextureCompression = AndroidTextureCompression.ASTC;
			}
			else if (SystemInfo.SupportsTextureFormat(TextureFormat.ETC2_RGBA1))
			{
				TextureCompression = AndroidTextureCompression.ETC2;
			}
			else
			{
				TextureCompression = AndroidTextureCompression.ETC;
			}
		}

		/// <summary>
		/// Returns the lowercase name of the format. Any value outside the enum also yields etc.
		/// </summary>
		public static string GetAndroidSubPlatformName(AndroidTextureCompression compressionType)
		{
			var platformString = string.Empty;
			switch (compressionType)
			{
				case AndroidTextureCompression.ASTC:
					platformString += "astc";
					break;
				
				case AndroidTextureCompression.ATC:
					platformString += "atc";
					break;

				case AndroidTextureCompression.DXT:
					platformString += "dxt";
					break;

				case AndroidTextureCompression.ETC:
					platformString += "etc";
					break;

				case AndroidTextureCompression.ETC2:
					platformString += "etc2";
					break;

				case AndroidTextureCompression.PVRTC:
					platformString += "pvrtc";
					break;

				default:
					platformString += "etc";
					break;
			}
			return platformString;
		}

		/// <summary>
		/// Only the first call detects; every later call returns the cached tier. It only ever
		/// returns one of the four Android tiers.
		/// </summary>
		public static Type getCurrentDeviceType()
		{
			if (!m_androidType.HasValue)
			{
				m_androidType = DetectAndroidType();
			}

			return m_androidType.Value;
		}

		/// <summary>
		/// Checks run in order, and the first one that matches decides the tier.
		/// </summary>
		private static Type DetectAndroidType()
		{
			var overrideType = DetectOverrideTypeForDevice(SystemInfo.deviceModel);
			if (overrideType.HasValue)
			{
				return overrideType.Value;
			}

			var systemMemorySize = SystemInfo.systemMemorySize;
			// With a cut-off of 300, a device reporting 256 megabytes is AndroidUltraLow.
			if (systemMemorySize < Instance.m_androidUltraLowMemoryCutOff)
			{
				return Type.AndroidUltraLow;
			}

			var shaderLevel = SystemInfo.graphicsShaderLevel;
			// A device with 1024 megabytes passes the cut-off but stops here as AndroidLow. So
			// does a device with plenty of memory but a shader level of 20 or less.
			if (systemMemorySize <= 1536 || shaderLevel <= 20)
			{
				return Type.AndroidLow;
			}

			var cores = SystemInfo.processorCount;
			// Past that point, fewer than four cores gives AndroidMid unless the graphics version
			// string contains 3.1 or 3.2. For example, 2 cores with no such string is AndroidMid,
			// while 4 cores, or 2 cores with 3.1, is AndroidHi.
			if (cores < 4 && !SystemInfo.graphicsDeviceVersion.Contains("3.1") && !SystemInfo.graphicsDeviceVersion.Contains("3.2"))
			{
				return Type.AndroidMid;
			}

			return Type.AndroidHi;
		}

		/// <summary>
		/// Maps known model names straight to a tier, bypassing the hardware checks. A null model,
		/// or one matching no entry, returns null.
		/// </summary>
		private static Type? DetectOverrideTypeForDevice(string model)
		{
			if (model == null)
			{
				return null;
			}

			// Each test is a case-sensitive substring match, so an entry also matches any longer
			// model name that contains it. The first group with a hit wins.
			if (	model.Contains("GT-I9500")		||
					model.Contains("GT-I9505")		||
					model.Contains("GT-I9505X")		||
					model.Contains("GT-I9506")		||
					model.Contains("GT-I9507")		||
					model.Contains("GT-I9507V")		||
					model.Contains("GT-I9508")		||
					model.Contains("GT-I9508C")		||
					model.Contains("GT-I9508V")		||
					model.Contains("GT-I9515")		||
					model.Contains("GT-I9515L")		||
					model.Contains("SAMSUNG-SGH-I337")	||
					model.Contains("SAMSUNG-SGH-I337Z")	||
					model.Contains("SC-04E")		||
					model.Contains("SCH-I545")		||
					model.Contains("SCH-I545L")		||
					model.Contains("SCH-I545PP")	||
					model.Contains("SCH-I959")		||
					model.Contains("SCH-R970")		||
					model.Contains("SCH-R970C")		||
					model.Contains("SCH-R970X")		||
					model.Contains("SGH-I337M")		||
					model.Contains("SGH-M919")		||
					model.Contains("SGH-M919V")		||
					model.Contains("SGH-S970G")		||
					model.Contains("SHV-E300K")		||
					model.Contains("SHV-E300L")		||
					model.Contains("SHV-E300S")		||
					model.Contains("SHV-E330K")		||
					model.Contains("SHV-E330L")		||
					model.Contains("SM-S975L")		||
					model.Contains("SPH-L720")		||
					model.Contains("SPH-L720T"))		
			{
				return Type.AndroidMid;
			}
			
			// This group is the only one pinned to AndroidLow; every other group yields
			// AndroidMid.
			if (	model.Contains("GT-N7100")		||
					model.Contains("GT-N7100T")		||
					model.Contains("GT-N7102")		||
					model.Contains("GT-N7102i")		||
					model.Contains("GT-N7105")		||
					model.Contains("GT-N7105T")		||
					model.Contains("GT-N7108")		||
					model.Contains("GT-N7108D")		||
					model.Contains("SAMSUNG-SGH-I317")	||
					model.Contains("SC-02E")		||
					model.Contains("SCH-I605")		||
					model.Contains("SCH-N719")		||
					model.Contains("SCH-R950")		||
					model.Contains("SGH-I317M")		||
					model.Contains("SGH-T889")		||
					model.Contains("SGH-T889V")		||
					model.Contains("SHV-E250K")		||
					model.Contains("SHV-E250L")		||
					model.Contains("SHV-E250S")		||
					model.Contains("SPH-L900"))		
			{
				return Type.AndroidLow;
			}

			if (	model.Contains("SC-02F")		||
					model.Contains("SCL22")			||
					model.Contains("SM-N900")		||
					model.Contains("SM-N9000Q")		||
					model.Contains("SM-N9005")		||
					model.Contains("SM-N9006")		||
					model.Contains("SM-N9007")		||
					model.Contains("SM-N9008V")		||
					model.Contains("SM-N9009")		||
					model.Contains("SM-N900U")		||
					model.Contains("SAMSUNG-SM-N900A") ||
					model.Contains("SM-N900W8")		||
					model.Contains("SM-N900K")		||
					model.Contains("SM-N900L")		||
					model.Contains("SM-N900S")		||
					model.Contains("SM-N900P")		||
					model.Contains("SM-N900T")		||
					model.Contains("SM-N900R4")		||
					model.Contains("SM-N900V")		||
					model.Contains("SM-N9007"))		
			{
				return Type.AndroidMid;
			}

			if (	model.Contains("SM-N9002")		||
					model.Contains("SM-N9008"))		
			{
				return Type.AndroidMid;
			}

			if (	model.Contains("SM-N750K")		||
					model.Contains("SM-N750L")		||
					model.Contains("SM-N750S")		||
					model.Contains("SM-N750")		||
					model.Contains("SM-N7500Q")		||
					model.Contains("SM-N7502")		||
					model.Contains("SM-N7505")		||
					model.Contains("SM-N7505L")		||
					model.Contains("SM-N7507"))		
			{
				return Type.AndroidMid;
			}

			if (	model.Contains("SM-N916K")		||
					model.Contains("SM-N916L")		||
					model.Contains("SM-N916S")		||
					model.Contains("SM-N910H")		||
					model.Contains("SM-N910C")		||
					model.Contains("SM-N910K")		||
					model.Contains("SM-N910L")		||
					model.Contains("SM-N910S")		||
					model.Contains("SM-N910U")		||
					model.Contains("SM-N910F")		||
					model.Contains("SM-N910G")		||
					model.Contains("SM-N910X")		||
					model.Contains("SAMSUNG-SM-N910A") ||
					model.Contains("SM-N910F")		||
					model.Contains("SM-N910W8")		||
					model.Contains("SM-N9100")		||
					model.Contains("SM-N9106W")		||
					model.Contains("SM-N9108V")		||
					model.Contains("SM-N9109W")		||
					model.Contains("SM-N9100")		||
					model.Contains("SM-N910P")		||
					model.Contains("SM-N910T")		||
					model.Contains("SM-N910T2")		||
					model.Contains("SM-N910T3")		||
					model.Contains("SM-N910R4")		||
					model.Contains("SM-N910V"))	
			{
				return Type.AndroidMid;
			}

			// With no override, DetectAndroidType falls through to the hardware checks.
			return null;
		}

		/// <summary>
		/// This field is static, so the cached tier is shared by all callers and outlives the
		/// instance.
		/// </summary>
		private static Type? m_androidType = null;

		/// <summary>
		/// Memory threshold, in the units of SystemInfo.systemMemorySize, below which a device is
		/// classed as AndroidUltraLow.
		/// </summary>
		[SerializeField]
		private int m_androidUltraLowMemoryCutOff = 300;
	}
}
