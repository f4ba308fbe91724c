using UnityEngine;

/// <summary>
/// Sends the soldier waves of one barrack; once the barrack falls it sends the special (stronger)
/// soldiers of the other side instead.
/// </summary>
public class MobaEnemySpawner : MonoBehaviour
{
    private bool useSpecial;

    public bool IsUsingSpecial
    {
        get { return useSpecial; }
    }

    public void UsingSpecial()
    {
        useSpecial = true;
    }
}
