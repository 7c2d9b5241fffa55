/*
 * Compares SkillTypes values with == and hashes each by its integer value, for keyed collections.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillTypesEqualityComparer : IEqualityComparer<SkillTypes> {
	public bool Equals(SkillTypes a, SkillTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillTypes a) {
		return (int)a;
	}

}

}
