/*
 * Compares StatSubTypes values with == and hashes each by its integer value, for keyed
 * collections.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class StatSubTypesEqualityComparer : IEqualityComparer<StatSubTypes> {
	public bool Equals(StatSubTypes a, StatSubTypes b) {
		return (a == b);
	}

	public int GetHashCode(StatSubTypes a) {
		return (int)a;
	}
}

}
