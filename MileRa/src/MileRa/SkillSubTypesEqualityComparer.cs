/*
 * Compares SkillSubTypes values with == and hashes each by its integer value, for keyed
 * collections.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillSubTypesEqualityComparer : IEqualityComparer<SkillSubTypes> {
	public bool Equals(SkillSubTypes a, SkillSubTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillSubTypes a) {
		return (int)a;
	}

}

}
