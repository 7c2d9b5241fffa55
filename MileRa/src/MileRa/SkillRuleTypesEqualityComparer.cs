/*
 * Compares SkillRuleTypes values with == and hashes each by its integer value, for dictionaries
 * and sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillRuleTypesEqualityComparer : IEqualityComparer<SkillRuleTypes> {
	public bool Equals(SkillRuleTypes a, SkillRuleTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillRuleTypes a) {
		return (int)a;
	}

}

}
