using System;

/// <summary>
/// An int kept through DataLock, telling OnChange when it changes.
/// </summary>
public class VarInt
{
    private int _value = DataLock.Instance.getintLockedValue(0);

    public event Action<int> OnChange;

    public int Value
    {
        get { return DataLock.Instance.getintUnLockedValue(_value); }
        set
        {
            int oldValue = Value;
            _value = DataLock.Instance.getintLockedValue(value);
            if (oldValue != value && OnChange != null)
            {
                OnChange(value);
            }
        }
    }
}
