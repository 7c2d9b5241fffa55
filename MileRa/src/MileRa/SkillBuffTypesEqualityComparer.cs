/*
 * Compares SkillBuffTypes values with == and hashes each by its integer value, for dictionaries
 * and sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillBuffTypesEqualityComparer : IEqualityComparer<SkillBuffTypes> {
	public bool Equals(SkillBuffTypes a, SkillBuffTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillBuffTypes a) {
		return (int)a;
	}

}

}
