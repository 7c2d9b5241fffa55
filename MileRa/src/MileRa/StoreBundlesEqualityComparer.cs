/*
 * Compares StoreBundles values with == and hashes each by its integer value, for keyed
 * collections.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class StoreBundlesEqualityComparer : IEqualityComparer<StoreBundles> {
	public bool Equals(StoreBundles a, StoreBundles b) {
		return (a == b);
	}

	public int GetHashCode(StoreBundles a) {
		return (int)a;
	}

}

}
