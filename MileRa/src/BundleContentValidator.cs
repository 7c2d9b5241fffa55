using UnityEngine;

/// <summary>
/// Bundle content validator.
/// </summary>
public abstract class BundleContentValidator : MonoBehaviour
{
#region Public abstract functions
  /// <summary>
  /// Gets the correct name of the bundle, for that object
  /// </summary>
  /// <returns>The correct name.</returns>
  public abstract string GetCorrectName();
#endregion

#region Public functions

  /// <summary>
  /// Compares this object's name with GetCorrectName exactly, case included.
  /// </summary>
  public virtual bool ValidateName()
  {
    return ( name == GetCorrectName() );
  }

  public virtual bool ValidateName(ref string errorMessage)
  {
    string correctName = GetCorrectName();
    if( correctName != name)
    {
      // The placeholders are swapped on purpose: {1} is the current name and {0} the correct one.
      errorMessage = string.Format("Current Name: {1}\nCorrect Name: {0}",
          correctName,
          name);

      return false;
    }
    else
    {
      return true;
    }
  }

#endregion
}
