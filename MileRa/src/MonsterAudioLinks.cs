/*
 * Plays audio clips in time with Spine animation events. Start subscribes OnEvent to the
 * SkeletonAnimation state on the same object. OnEvent compares each event's name against a fixed
 * set of strings and plays the matching clip once through that object's AudioSource. Both
 * components must be present on the game object. An event name that matches none of the strings
 * plays nothing.
 */
using Spine.Unity;
using UnityEngine;

public class MonsterAudioLinks : MonoBehaviour {

	public AudioClip SfxFootstep01;
	public AudioClip SfxFootstep02;
	public AudioClip SfxTakehitImpact;
	public AudioClip SfxAttackWeapon01;
	public AudioClip SfxAttackWeapon02;
	public AudioClip SfxGruntAttack;
	public AudioClip SfxGruntDie;
	public AudioClip SfxGruntSpecial;
	public AudioClip SfxGruntTakehit;
	public AudioClip SfxMisc01;
	public AudioClip SfxMisc02;

	void Start()
	{
		SkeletonAnimation skeletonAnimation = GetComponent<SkeletonAnimation>();
		// Subscribing here means only events fired after Start reach OnEvent.
		skeletonAnimation.state.Event += OnEvent;
	}

	/// <summary>
	/// Every check runs independently, and each name must match exactly, including case and
	/// underscores. The AudioSource is looked up afresh on each match.
	/// </summary>
	void OnEvent (Spine.AnimationState state, int trackIndex, Spine.Event e) {
		if (e.Data.Name == "Sfx_footstep_01") {
			GetComponent<AudioSource>().PlayOneShot(SfxFootstep01);
		}
		if (e.Data.Name == "SfxFootstep02") {
			GetComponent<AudioSource>().PlayOneShot(SfxFootstep02);
		}
		if (e.Data.Name == "SfxTakehitImpact") {
			GetComponent<AudioSource>().PlayOneShot(SfxTakehitImpact);
		}
		if (e.Data.Name == "SfxAttackWeapon01") {
			GetComponent<AudioSource>().PlayOneShot(SfxAttackWeapon01);
		}
		if (e.Data.Name == "SfxAttackWeapon02") {
			GetComponent<AudioSource>().PlayOneShot(SfxAttackWeapon02);
		}
		if (e.Data.Name == "SfxGruntAttack") {
			GetComponent<AudioSource>().PlayOneShot(SfxGruntAttack);
		}
		if (e.Data.Name == "SfxGruntDie") {
			GetComponent<AudioSource>().PlayOneShot(SfxGruntDie);
		}
		if (e.Data.Name == "SfxGruntSpecial") {
			GetComponent<AudioSource>().PlayOneShot(SfxGruntSpecial);
		}
		if (e.Data.Name == "SfxGruntTakehit") {
			GetComponent<AudioSource>().PlayOneShot(SfxGruntTakehit);
		}
		if (e.Data.Name == "SfxMisc01") {
			GetComponent<AudioSource>().PlayOneShot(SfxMisc01);
		}
		if (e.Data.Name == "SfxMisc02") {
			GetComponent<AudioSource>().PlayOneShot(SfxMisc02);
		}
	}

    void OnEventYordan (Spine.AnimationState state, int trackIndex, Spine.Event e) {


        string eventName = e.Data.Name;        
        // jump out unless its an SFX        
        int firstColon = eventName.IndexOf(':');
        if (firstColon == -1) { return;  }
        string sectionName = eventName.Substring(0, firstColon);        
        if (sectionName == "SFX") {


        }
    }

}
