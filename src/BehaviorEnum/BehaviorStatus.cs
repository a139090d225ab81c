/*
 * Behavior status codes; zero is INVALID, so default values read invalid.
 */
namespace BehaviorEnum
{
    public enum BehaviorStatus
    {
        INVALID = 0,
        SUCCESS = 1,
        FAILURE = 2,
        RUNNING = 3,
    }
}
