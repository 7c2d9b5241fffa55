/*
 * Destroys its own GameObject on Awake, or on a later Evaluate, when the required feature is not
 * reported as supported. That includes any time before FeatureSupport finishes startup.
 */
using UnityEngine;

namespace MileRa
{
	public class GameObjectDestroyer : MonoBehaviour 
	{
		public FeatureSupport.FeatureType RequiredFeature
		{
			get
			{
				return m_requiredFeature;
			}
		}

		private void Awake()
		{
			Evaluate();
		}

		public void Evaluate()
		{
			if (!FeatureSupport.IsFeatureSupported(m_requiredFeature))
			{
				Destroy(gameObject);
			}
		}

		[SerializeField]
		private FeatureSupport.FeatureType m_requiredFeature = FeatureSupport.FeatureType.HighEndCityView;
	}
}
