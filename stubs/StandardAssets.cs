// Stand-ins for two scripts of Unity's Standard Assets: the character controller and the image effect
// that the main camera carries. Nothing moves or is drawn here; GameManager.cs only holds or switches them.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
}

/// <summary>
/// Empty, unlike Unity's ContrastEnhance, which has intensity, threshold and blurSpread fields.
/// </summary>
public class ContrastEnhance : MonoBehaviour
{
}
