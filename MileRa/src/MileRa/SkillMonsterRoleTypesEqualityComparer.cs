/*
 * Compares SkillMonsterRoleTypes values with == and hashes each by its integer value, for
 * dictionaries and sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillMonsterRoleTypesEqualityComparer : IEqualityComparer<SkillMonsterRoleTypes> {
	public bool Equals(SkillMonsterRoleTypes a, SkillMonsterRoleTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillMonsterRoleTypes a) {
		return (int)a;
	}

}

}
