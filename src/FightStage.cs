using UnityEngine;

/// <summary>
/// The stage a fight is shown on; City and FightLegion point to it.
/// </summary>
public class FightStage : MonoBehaviour
{
}
