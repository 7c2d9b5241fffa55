/*
 * Equality comparer for SkillKeywordTypes: values are equal under ==, and each hashes to its
 * integer value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillKeywordTypesEqualityComparer : IEqualityComparer<SkillKeywordTypes> {
	public bool Equals(SkillKeywordTypes a, SkillKeywordTypes b) {
		return (a == b);
	}

	public int GetHashCode(SkillKeywordTypes a) {
		return (int)a;
	}

}

}
