/*
 * Equality comparer for SkillPositionTypes: values are equal under ==, and each hashes to its
 * integer value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillPositionTypesEqualityComparer : IEqualityComparer<SkillPositionTypes> {
	public bool Equals(SkillPositionTypes a, SkillPositionTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillPositionTypes a) {
		return (int)a;
	}

}

}
