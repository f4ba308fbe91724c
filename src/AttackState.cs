/// <summary>
/// What a hero's animation is playing for its attack controller.
/// </summary>
public enum AttackState
{
    AttackState_None,
    AttackState_Attack,
    AttackState_Skill,
}
