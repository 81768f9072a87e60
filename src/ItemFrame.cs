/// <summary>
/// Two plain holders of three values each; DataRand_F stores rand3 as a float.
/// </summary>
public class DataRand {
    public int rand1;
    public int rand2;
    public int rand3;
}

public class DataRand_F {
    public int rand1;
    public int rand2;
    public float rand3;
}
