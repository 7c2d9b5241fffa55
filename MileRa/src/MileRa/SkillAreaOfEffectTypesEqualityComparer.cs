/*
 * Compares SkillAreaOfEffectTypes values with == and hashes each by its integer value, for keyed
 * collections.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillAreaOfEffectTypesEqualityComparer : IEqualityComparer<SkillAreaOfEffectTypes> {
	public bool Equals(SkillAreaOfEffectTypes a, SkillAreaOfEffectTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillAreaOfEffectTypes a) {
		return (int)a;
	}
}

}
