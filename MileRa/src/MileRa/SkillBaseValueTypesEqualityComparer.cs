/*
 * Compares SkillBaseValueTypes values with == and hashes each one by its integer value, for keyed
 * collections.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillBaseValueTypesEqualityComparer : IEqualityComparer<SkillBaseValueTypes> {
	public bool Equals(SkillBaseValueTypes a, SkillBaseValueTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillBaseValueTypes a) {
		return (int)a;
	}
}

}
