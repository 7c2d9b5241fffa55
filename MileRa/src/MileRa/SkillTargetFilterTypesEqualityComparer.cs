/*
 * Compares SkillTargetFilterTypes values with == and hashes each by its integer value, for
 * dictionaries and sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillTargetFilterTypesEqualityComparer : IEqualityComparer<SkillTargetFilterTypes> {
	public bool Equals(SkillTargetFilterTypes a, SkillTargetFilterTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillTargetFilterTypes a) {
		return (int)a;
	}

}

}
