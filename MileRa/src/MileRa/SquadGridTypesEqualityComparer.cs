/*
 * Equality comparer for SquadGridTypes: values are equal under ==, and each hashes to its integer
 * value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SquadGridTypesEqualityComparer : IEqualityComparer<SquadGridTypes> {
	public bool Equals(SquadGridTypes a, SquadGridTypes b) {
		return (a == b);
	}

	public int GetHashCode(SquadGridTypes a) {
		return (int)a;
	}
}

}
