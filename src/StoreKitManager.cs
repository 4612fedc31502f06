using UnityEngine;

/// <summary>
/// Declares a Unity component that has no fields or methods.
/// </summary>
public class StoreKitManager : MonoBehaviour
{
}
