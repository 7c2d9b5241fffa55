/*
 * Compares SkillLogicOpTypes values with == and hashes each by its integer value, for dictionaries
 * and sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillLogicOpTypesEqualityComparer : IEqualityComparer<SkillLogicOpTypes> {
	public bool Equals(SkillLogicOpTypes a, SkillLogicOpTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillLogicOpTypes a) {
		return (int)a;
	}

}

}
