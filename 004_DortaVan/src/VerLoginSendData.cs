/// <summary>
/// Holds a phone number and a verification code as two public string fields.
/// </summary>
public class VerLoginSendData
{
    public string userTel;

    public string verificationCode;
}
