/*
 * Compares SkillUsabilityTypes values with == and hashes each by its integer value, for
 * dictionaries and sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillUsabilityTypesEqualityComparer : IEqualityComparer<SkillUsabilityTypes> {
	public bool Equals(SkillUsabilityTypes a, SkillUsabilityTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillUsabilityTypes a) {
		return (int)a;
	}
}

}
