/*
 * Compares SkillParamLocationTypes values with == and hashes each by its integer value, for use by
 * dictionaries and sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillParamLocationTypesEqualityComparer : IEqualityComparer<SkillParamLocationTypes> {
	public bool Equals(SkillParamLocationTypes a, SkillParamLocationTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillParamLocationTypes a) {
		return (int)a;
	}

}

}
