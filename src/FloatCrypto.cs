/// <summary>
/// A boxed float passed where "no value" must be told apart from a value (a buffer's life).
/// </summary>
public class FloatCrypto
{
    public float Value;

    public FloatCrypto(float value = 0f)
    {
        Value = value;
    }
}
