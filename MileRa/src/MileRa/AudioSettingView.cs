/*
 * Turns the global sound-effect and music volumes into on/off toggles. Start sets each toggle from
 * whether its volume is above zero before it attaches that toggle's listener, so the first
 * assignment writes no volume back. Later, turning a toggle on sets its volume to 1 and turning it
 * off sets it to 0.
 */
using Lorsalio;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
	public class AudioSettingView : MonoBehaviour
    {
        [SerializeField]
        public Toggle SFXToggle;
        [SerializeField]
        public Toggle MusicToggle;

        protected void Start()
        {
            SFXToggle.isOn = AudioManager.Instance.GlobalAudioVolume > 0;
            SFXToggle.onValueChanged.AddListener(ChangeSFXSetting);

            MusicToggle.isOn = MusicManager.Instance.GlobalMusicVolume > 0;
            MusicToggle.onValueChanged.AddListener(ChangeMusicSetting);
        }

        public void ChangeSFXSetting(bool toggle)
        {
            if (toggle)
                AudioManager.Instance.GlobalAudioVolume = 1f;
            else
                AudioManager.Instance.GlobalAudioVolume = 0f;
        }

        public void ChangeMusicSetting(bool toggle) 
        {
            if (toggle)
                MusicManager.Instance.GlobalMusicVolume = 1f;
            else
                MusicManager.Instance.GlobalMusicVolume = 0f;
        }
    }
}
