/// <summary>
/// Plain data holder with two int codes, two float amounts and a timestamp string.
/// </summary>
public class WithdrawRecords
{
    public int type;
    public int state;
    public float inflow;
    public float outflow;
    public string timeStamp;
}
