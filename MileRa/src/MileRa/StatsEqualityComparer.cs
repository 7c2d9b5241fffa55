/*
 * Compares Stats values with == and hashes each by its integer value, for keyed collections.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class StatsEqualityComparer : IEqualityComparer<Stats> {
	public bool Equals(Stats a, Stats b) {
		return (a == b);
	}

	public int GetHashCode(Stats a) {
		return (int)a;
	}

}

}
