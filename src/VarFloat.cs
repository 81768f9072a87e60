using System;

/// <summary>
/// A float kept through DataLock, telling OnChange when it changes.
/// </summary>
public class VarFloat
{
    private float _value = DataLock.Instance.getfloatLockedValue(0f);

    public event Action<float> OnChange;

    public float Value
    {
        get { return DataLock.Instance.getfloatUnLockedValue(_value); }
        set
        {
            float oldValue = Value;
            _value = DataLock.Instance.getfloatLockedValue(value);
            if (oldValue != value && OnChange != null)
            {
                OnChange(value);
            }
        }
    }
}
