/*
 * Compares SkillInclusivityTypes values with == and hashes each by its integer value, for
 * dictionaries and sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillInclusivityTypesEqualityComparer : IEqualityComparer<SkillInclusivityTypes> {
	public bool Equals(SkillInclusivityTypes a, SkillInclusivityTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillInclusivityTypes a) {
		return (int)a;
	}

}

}
