using RailwaySharp.ErrorHandling;
using System;
using System.Collections.Generic;

namespace WelnoLin
{
    static class ResultExtensions
    {
        /// <summary>
        /// The success value; a failed result has none and throws.
        /// </summary>
        public static TSuccess SucceededWith<TSuccess, TMessage>(this Result<TSuccess, TMessage> result)
        {
            if (result is Ok<TSuccess, TMessage> ok)
            {
                return ok.Success;
            }
            throw new InvalidOperationException("The result is not a success.");
        }

        /// <summary>
        /// The messages of a failed result; a success gives none.
        /// </summary>
        public static IEnumerable<TMessage> FailedWith<TSuccess, TMessage>(this Result<TSuccess, TMessage> result)
        {
            return result is Bad<TSuccess, TMessage> bad ? bad.Messages : new TMessage[0];
        }
    }
}
