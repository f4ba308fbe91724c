using System.Collections.Generic;

/// <summary>
/// The battle's command channel. Input (joystick, HUD buttons) is sent as commands; the frame driver
/// hands them back to ssGameWorld on the next frame, as the lockstep server echo would, so every unit
/// acts on the same frame whatever sent the command.
/// </summary>
public static class Commands
{
    enum CommandType { Move, PrepareSkill, CancelPrepareSkill, StartAttack, StartSkill, SwitchHero, SwitchHeroInBlood, ChangeAutoMode }

    class Command
    {
        public CommandType type;
        public short player;
        public int p0, p1;
        public short s1, s2, s3;
    }

    private static List<Command> pending = new List<Command>();

    private static void Send(CommandType type, short player, int p0, int p1 = 0, short s1 = 0, short s2 = 0, short s3 = 0)
    {
        pending.Add(new Command { type = type, player = player, p0 = p0, p1 = p1, s1 = s1, s2 = s2, s3 = s3 });
    }

    public static void SendCommandMove(short player, int horAxis, int verAxis)
    {
        Send(CommandType.Move, player, horAxis, verAxis);
    }

    public static void SendCommandPrepareSkill(short player, sbyte skillIndex)
    {
        Send(CommandType.PrepareSkill, player, skillIndex);
    }

    public static void SendCommandCancelPrepareSkill(short player, sbyte skillIndex)
    {
        Send(CommandType.CancelPrepareSkill, player, skillIndex);
    }

    public static void SendCommandStartAttack(short player, sbyte skillIndex)
    {
        Send(CommandType.StartAttack, player, skillIndex);
    }

    /// <summary>
    /// The skill's aim goes as three shorts in hundredths (direction or position).
    /// </summary>
    public static void SendCommandStartSkill(short player, sbyte skillIndex, short param1, short param2, short param3)
    {
        Send(CommandType.StartSkill, player, skillIndex, 0, param1, param2, param3);
    }

    public static void SendCommandSwitchHero(short player, sbyte heroIndex)
    {
        Send(CommandType.SwitchHero, player, heroIndex);
    }

    public static void SendCommandSwitchHeroInBlood(short player, sbyte heroIndex)
    {
        Send(CommandType.SwitchHeroInBlood, player, heroIndex);
    }

    public static void SendCommandChangeAutoMode(short player, sbyte autoMode)
    {
        Send(CommandType.ChangeAutoMode, player, autoMode);
    }

    public static int PendingCount
    {
        get { return pending.Count; }
    }

    /// <summary>
    /// Delivers every queued command to the game world, in the order sent.
    /// </summary>
    public static void Dispatch(ssGameWorld world)
    {
        if (pending.Count == 0)
            return;
        List<Command> commands = pending;
        pending = new List<Command>();
        foreach (Command c in commands)
        {
            switch (c.type)
            {
                case CommandType.Move: world.setMoveAxis(c.player, c.p0, c.p1); break;
                case CommandType.PrepareSkill: world.ProcessPrepareSkill(c.player, (sbyte)c.p0); break;
                case CommandType.CancelPrepareSkill: world.ProcessCancelPrepareSkill(c.player, (sbyte)c.p0); break;
                case CommandType.StartAttack: world.ProcessStartAttack(c.player, (sbyte)c.p0); break;
                case CommandType.StartSkill: world.ProcessStartSkill(c.player, (sbyte)c.p0, c.s1, c.s2, c.s3); break;
                case CommandType.SwitchHero: world.ProcessSwitchHero(c.player, (sbyte)c.p0); break;
                case CommandType.SwitchHeroInBlood: world.ProcessSwitchHeroInBlood(c.player, (sbyte)c.p0); break;
                case CommandType.ChangeAutoMode: world.ProcessChangeAutoMode(c.player, (sbyte)c.p0); break;
            }
        }
    }

    public static void Clear()
    {
        pending.Clear();
    }
}
