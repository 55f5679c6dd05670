/*
 * Stand-in for Profile.Core's command result: the outcome of a command sent to a back-end service,
 * as the service answers it.
 */
namespace Profile.Core.Domain.Commands
{
    public interface ICommandResult
    {
        bool Success { get; }
        string Message { get; }
    }

    public class CommandResult : ICommandResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
