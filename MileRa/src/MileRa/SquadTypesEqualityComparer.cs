/*
 * Compares SquadTypes values with == and hashes each by its integer value, for keyed collections.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SquadTypesEqualityComparer : IEqualityComparer<SquadTypes> {
	public bool Equals(SquadTypes a, SquadTypes b) {
		return (a == b);
	}

	public int GetHashCode(SquadTypes a) {
		return (int)a;
	}
}

}
