/*
 * Compares StoreBundleItemTypes values with == and hashes each by its integer value, for
 * dictionaries and sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class StoreBundleItemTypesEqualityComparer : IEqualityComparer<StoreBundleItemTypes> {
	public bool Equals(StoreBundleItemTypes a, StoreBundleItemTypes b) {
		return (a == b);
	}

	public int GetHashCode(StoreBundleItemTypes a) {
		return (int)a;
	}

}

}
