/*
 * Compares SubjugationAllianceStateEffect values with == and hashes each one by its integer value,
 * for use by dictionaries and sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class SubjugationAllianceStateEffectEqualityComparer : IEqualityComparer<SubjugationAllianceStateEffect> {
	public bool Equals(SubjugationAllianceStateEffect a, SubjugationAllianceStateEffect b) {
		return (a == b);
	}

	public int GetHashCode(SubjugationAllianceStateEffect a) {
		return (int)a;
	}
}

}
