/*
 * Compares StoreItems values with == and hashes each by its integer value, for keyed collections.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace MileRa {
public class StoreItemsEqualityComparer : IEqualityComparer<StoreItems> {
	public bool Equals(StoreItems a, StoreItems b) {
		return (a == b);
	}

	public int GetHashCode(StoreItems a) {
		return (int)a;
	}

}

}
