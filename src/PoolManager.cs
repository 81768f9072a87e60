/*
 * Holds one static dictionary of spawn pools shared across the program.
 */
using PathologicalGames;

public static class PoolManager
{
    public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
}
