/*
 * Compares SkillTargetingTypes values with == and hashes each by its integer value, for
 * dictionaries and sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillTargetingTypesEqualityComparer : IEqualityComparer<SkillTargetingTypes> {
	public bool Equals(SkillTargetingTypes a, SkillTargetingTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillTargetingTypes a) {
		return (int)a;
	}

}

}
