// Replacement for the RailwaySharp library, which no package registry here serves: only the
// result types and members that the programs call, written from their callers.
using System.Collections.Generic;
using System.Linq;

namespace RailwaySharp.ErrorHandling
{
    public enum ResultType
    {
        Ok,
        Bad
    }

    /// <summary>
    /// The outcome of an operation: a success value with messages, or only messages.
    /// </summary>
    public abstract class Result<TSuccess, TMessage>
    {
        protected Result(ResultType tag)
        {
            Tag = tag;
        }

        public ResultType Tag { get; }
    }

    public sealed class Ok<TSuccess, TMessage> : Result<TSuccess, TMessage>
    {
        public Ok(TSuccess success, IEnumerable<TMessage> messages) : base(ResultType.Ok)
        {
            Success = success;
            Messages = messages.ToList();
        }

        public TSuccess Success { get; }

        public IEnumerable<TMessage> Messages { get; }
    }

    public sealed class Bad<TSuccess, TMessage> : Result<TSuccess, TMessage>
    {
        public Bad(IEnumerable<TMessage> messages) : base(ResultType.Bad)
        {
            Messages = messages.ToList();
        }

        public IEnumerable<TMessage> Messages { get; }
    }

    public static class Result
    {
        public static Result<TSuccess, TMessage> Succeed<TSuccess, TMessage>(TSuccess value)
        {
            return new Ok<TSuccess, TMessage>(value, Enumerable.Empty<TMessage>());
        }

        public static Result<TSuccess, TMessage> FailWith<TSuccess, TMessage>(TMessage message)
        {
            return new Bad<TSuccess, TMessage>(new[] { message });
        }
    }
}
