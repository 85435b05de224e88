using UnityEngine;

// Attribute to display a sorting layer in the inspector.
class SortingLayerAttribute : PropertyAttribute { }
