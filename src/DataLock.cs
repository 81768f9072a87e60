using System;

/// <summary>
/// Keeps numbers in memory in a masked form: each value is xor-ed with a key drawn once per run,
/// so lock and unlock are exact inverses. Floats keep their sign and exponent and only have their
/// mantissa bits masked, so a locked float is still a finite number.
/// </summary>
public class DataLock
{
    public static readonly DataLock Instance = new DataLock();

    private const int FLOAT_MANTISSA_MASK = 0x007FFFFF;
    private readonly int m_iKey;

    private DataLock()
    {
        m_iKey = new Random().Next(1, int.MaxValue);
    }

    public int getintLockedValue(int value)
    {
        return value ^ m_iKey;
    }

    public int getintUnLockedValue(int value)
    {
        return value ^ m_iKey;
    }

    public float getfloatLockedValue(float value)
    {
        return BitConverter.Int32BitsToSingle(BitConverter.SingleToInt32Bits(value) ^ (m_iKey & FLOAT_MANTISSA_MASK));
    }

    public float getfloatUnLockedValue(float value)
    {
        return getfloatLockedValue(value);
    }
}
