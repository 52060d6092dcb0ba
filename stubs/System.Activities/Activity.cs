// Stands in for System.Activities.Activity of Windows Workflow Foundation, which Mono lacks: only the
// base type that the workflow map returns and the workflows derive from; it runs nothing.
namespace System.Activities
{
    public abstract class Activity
    {
    }
}
