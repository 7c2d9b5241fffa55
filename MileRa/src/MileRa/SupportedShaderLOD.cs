/*
 * Once SupportedDevices exists, sets the global maximum shader LOD from m_shaderLods at the device
 * type's integer value. A value past the end of the array leaves it unchanged.
 */
using System.Collections;
using UnityEngine;

namespace MileRa
{
	public class SupportedShaderLOD : MonoBehaviour 
	{
		protected void Awake()
		{
			StartCoroutine(StartUp());
		}
		
		IEnumerator StartUp()
		{
			yield return StartCoroutine(SupportedDevices.WaitOnInstance());
			
			var gen = (int)SupportedDevices.getCurrentDeviceType();
			if (gen < m_shaderLods.Length)
			{
				Shader.globalMaximumLOD = m_shaderLods[gen];
			}
		}

		[SerializeField]
		int[] m_shaderLods;
	}
}
