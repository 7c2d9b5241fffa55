/*
 * Moves a list of objects under one parent, renaming each with a format string that embeds an
 * index, then orders all of the parent's children by the integer between the first '[' and ']' of
 * their names. Each enable reapplies that order, optionally reactivating the listed objects first;
 * disabling deactivates them.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemReparenter : MonoBehaviour {

    [SerializeField] private Transform newParent;
    [SerializeField] private GameObject[] objectsToReparent;
    [SerializeField] private int startIndex;
    [SerializeField] private bool activateObjectsOnEnable = true;
    [SerializeField, Tooltip("First parameter is numeric index, second is the original game object name (empty string to avoid renaming)")]
    private string formatString = "[{0:D4}] {1}";

    private void Start() {
        for (int i = 0; i < objectsToReparent.Length; i++) {
            GameObject objectToReparent = objectsToReparent[i];
            // With the default format, i = 2, startIndex = 10 and name "Sword" give "[0012]
            // Sword".
            if (!string.IsNullOrEmpty(formatString)) objectToReparent.name = string.Format(formatString, i + startIndex, objectToReparent.name);
            objectToReparent.transform.SetParent(newParent);
        }
        SortParentChildrenByName();
    }

    /// <summary>
    /// Reads the text between the first '[' and the first ']' as an integer, so "[0012] Sword"
    /// gives 12; every child of newParent needs such a bracketed number.
    /// </summary>
    private static int GetSortOrder(string objectName) {
        int startIndex = objectName.IndexOf('[') + 1;
        int endIndex = objectName.IndexOf(']');
        string substring = objectName.Substring(startIndex, endIndex - startIndex);
        return int.Parse(substring);
    }

    private void SortParentChildrenByName() {
        var children = new List<GameObject>();
        foreach (Transform child in newParent.transform) children.Add(child.gameObject);
        children.Sort((a, b) => {
            var aIndex = GetSortOrder(a.name);
            var bIndex = GetSortOrder(b.name);
            return aIndex > bIndex ? 1 : aIndex < bIndex ? -1 : 0;
        });
        for (var i = 0; i < children.Count; i++) children[i].transform.SetSiblingIndex(i);
    }

    /// <summary>
    /// Unity calls OnEnable before Start, so the first sort covers only what newParent already
    /// holds; Start sorts again after reparenting.
    /// </summary>
    private void OnEnable() {
        if (activateObjectsOnEnable) foreach (GameObject objectToReparent in objectsToReparent) objectToReparent.SetActive(true);
        SortParentChildrenByName();
    }

    private void OnDisable() {
        foreach (GameObject objectToReparent in objectsToReparent) objectToReparent.SetActive(false);
    }
}
