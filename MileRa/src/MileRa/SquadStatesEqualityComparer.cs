/*
 * Compares SquadStates values with == and hashes each by its integer value, for keyed collections.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SquadStatesEqualityComparer : IEqualityComparer<SquadStates> {
	public bool Equals(SquadStates a, SquadStates b) {
		return (a == b);
	}

	public int GetHashCode(SquadStates a) {
		return (int)a;
	}
}

}
