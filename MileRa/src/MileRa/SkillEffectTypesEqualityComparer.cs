/*
 * Compares SkillEffectTypes values with == and hashes each by its integer value, for dictionaries
 * and sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillEffectTypesEqualityComparer : IEqualityComparer<SkillEffectTypes> {
	public bool Equals(SkillEffectTypes a, SkillEffectTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillEffectTypes a) {
		return (int)a;
	}

}

}
