namespace Spring.Comms.Core.GameEvents
{
    /// <summary>
    /// Count follows the three real goal kinds and is not a goal itself.
    /// </summary>
    public enum Ev_GoalType
    {
        Target=0,
        Best = 1,
        WorldBoss = 2,
        Count=3,
        // The name UserEvent uses: a target score that all the players' scores count toward.
        DistributedTarget = Target
    }
}
