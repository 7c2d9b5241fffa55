/*
 * Equality comparer for SubjugationState: values are equal under ==, and each hashes to its
 * integer value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SubjugationStateEqualityComparer : IEqualityComparer<SubjugationState> {
	public bool Equals(SubjugationState a, SubjugationState b) {
		return (a == b);
	}

	public int GetHashCode(SubjugationState a) {
		return (int)a;
	}
}

}
