/*
 * Compares Strings enum values with == and hashes each by its integer value, for keyed
 * collections.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class StringsEqualityComparer : IEqualityComparer<Strings> {
	public bool Equals(Strings a, Strings b) {
		return (a == b);
	}

	public int GetHashCode(Strings a) {
		return (int)a;
	}
}

}
