/*
 * Holds a particle effect and undamaged and destroyed model references, and in Awake checks each
 * with HLAssert, naming the game object in the message.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {    
    public class SiegedBuilding : MonoBehaviour {
        
        public ParticleSystem effect;
        public GameObject undamagedInstance;
        public GameObject destroyedInstance;

        void Awake()
        {
            HLAssert.True(effect != null, "Sieged building " + gameObject.name + " has a missing particle effect reference"); 
            HLAssert.True(undamagedInstance != null, "Sieged building " + gameObject.name + " has a missing undamaged model reference");
            HLAssert.True(destroyedInstance != null, "Sieged building " + gameObject.name + " has a missing damaged model reference");
        }
    }    
}
