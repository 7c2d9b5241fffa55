/*
 * Singleton that decides, once per run, which listed features the current device supports, and
 * picks a matching quality level. Awake sizes the lookup table. A coroutine then waits for
 * SupportedDevices, tests each feature's device bitmask at the bit for the current device type,
 * and stores the result. Queries made before that finishes, or for features absent from the list,
 * return false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
	[RequireComponent(typeof(SupportedDevices))]
	public class FeatureSupport : MonoSingleton<FeatureSupport> 
	{
		public enum FeatureType
		{
			MediumQualitySetting,
			HighQualitySetting,
			HighEndCityView,
			HighEndMapView,
			HighEndUI,
			AggressiveMemoryManagement,
			ModerateMemoryManagement,
			NoMemoryManagement,
			PixelPerfect,
			MediumCityView,
			LowCityView,
		}

		/// <summary>
		/// Compares features by value and hashes each one to its integer value.
		/// </summary>
		public class FeatureTypeComparer : IEqualityComparer<FeatureType>
		{
			public bool Equals(FeatureType a, FeatureType b)
			{
				return a == b;
			}

			public int GetHashCode(FeatureType a)
			{
				return (int)a;
			}
		}

		[Serializable]
		private class Feature
		{
			[SerializeField]
			public FeatureType m_featureType = FeatureType.HighEndCityView;

			[BitMaskNonFlags(typeof(SupportedDevices.Type))]
			[SerializeField]
			public BitFlags32 m_supportedDevices = (BitFlags32)BitFlags32.AllSelectedNonFlags<SupportedDevices.Type>();
		}

		public static bool IsFeatureSupported(FeatureType type)
		{
			bool result;
			if (Instance != null && Instance.m_supportedFeatures.TryGetValue(type, out result))
			{
				return result;
			}
			return false;
		}

		private FeatureTypeComparer featureTypeComparer = new FeatureTypeComparer();

		protected override void Awake()
		{
			base.Awake();
			m_supportedFeatures = new Dictionary<FeatureType, bool>(m_features.Count, featureTypeComparer);
			StartCoroutine(StartUp());
		}

		IEnumerator StartUp()
		{
			yield return StartCoroutine(SupportedDevices.WaitOnInstance());

			var deviceType = SupportedDevices.getCurrentDeviceType();
			for (var ii = 0; ii < m_features.Count; ++ii)
			{
				// A device type of AndroidMid, value 2, tests bit 2 of each feature's mask.
				var isSupported = m_features[ii].m_supportedDevices.isIndexSet((int)deviceType);
				// Each feature type may appear only once in the list, because Add throws on a
				// repeated key.
				m_supportedFeatures.Add(m_features[ii].m_featureType, isSupported);
			}

			// High is checked before Medium, so a device listed for both gets Mobile High. A
			// device listed for neither gets Mobile Low.
			if (IsFeatureSupported(FeatureType.HighQualitySetting))
			{
				QualitySettings.SetQualityLevel(Array.IndexOf(QualitySettings.names, "Mobile High"));
			}
			else if (IsFeatureSupported(FeatureType.MediumQualitySetting))
			{
				QualitySettings.SetQualityLevel(Array.IndexOf(QualitySettings.names, "Mobile Medium"));
			}
			else
			{
				QualitySettings.SetQualityLevel(Array.IndexOf(QualitySettings.names, "Mobile Low"));
			}
		}

		[SerializeField]
		private List<Feature> m_features;
		private Dictionary<FeatureType, bool> m_supportedFeatures;
	}
}
