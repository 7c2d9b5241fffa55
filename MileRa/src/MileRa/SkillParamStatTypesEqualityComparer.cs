/*
 * Compares SkillParamStatTypes values with == and hashes each by its integer value, for
 * dictionaries and sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillParamStatTypesEqualityComparer : IEqualityComparer<SkillParamStatTypes> {
	public bool Equals(SkillParamStatTypes a, SkillParamStatTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillParamStatTypes a) {
		return (int)a;
	}

}

}
