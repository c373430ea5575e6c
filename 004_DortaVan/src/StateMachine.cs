/// <summary>
/// Owner of the IStateNode states (nothing in the game builds one yet).
/// </summary>
public class StateMachine
{
}
