/// <summary>
/// State node contract: gets its StateMachine on creation, then enter, update and exit hooks.
/// </summary>
public interface IStateNode
{
    void OnCreate(StateMachine stateMachine);

    void OnEnter();

    void OnUpdate();

    void OnExit();
}
