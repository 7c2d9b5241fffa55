/*
 * Equality comparer for SkillColourStates: values are equal under ==, and each hashes to its
 * integer value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SkillColourStatesEqualityComparer : IEqualityComparer<SkillColourStates> {
	public bool Equals(SkillColourStates a, SkillColourStates b) {
		return (a == b);
	}

	public int GetHashCode(SkillColourStates a) {
		return (int)a;
	}

}

}
