using UnityEngine;

/// <summary>
/// Debug view of a unit's live attributes (shown in the editor's inspector): it keeps the property so
/// its values can be read off the unit.
/// </summary>
public class PropertyInspector : MonoBehaviour
{
    public CharProperty charProperty;

    public static void AddInspector(Transform trans, CharProperty property)
    {
        PropertyInspector inspector = trans.GetComponent<PropertyInspector>();
        if (inspector == null)
            inspector = trans.gameObject.AddComponent<PropertyInspector>();
        inspector.charProperty = property;
    }
}
