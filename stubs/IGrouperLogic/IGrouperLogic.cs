// Stand-in for the grouping host's contract (DORDENEX.Casemix360.IGrouperLogic), which ships with
// the host program and is not in this repository. It holds only what the plug-in calls.
namespace DORDENEX.Casemix360.IGrouperLogic
{
    /// <summary>A grouping logic plug-in, registered with its host.</summary>
    public interface ILogic
    {
    }

    /// <summary>The program that loads a logic plug-in and waits until it is done.</summary>
    public interface ILogicHost
    {
        void Register(ILogic logic);

        void IsDone();
    }
}
