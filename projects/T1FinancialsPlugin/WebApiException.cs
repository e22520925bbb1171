/*
 * Turns an F1 error response into an exception whose message is built from every error item, while
 * the raw WebErrors stay available in Errors.
 */
using System;
using System.Collections.Generic;
using VelviNix.Financials.WebServices.F1Services;

namespace T1FinancialsPlugin
{
    /// <summary>
    /// Represents failed API request.
    /// </summary>
    internal class WebApiException : Exception
    {
        /// <summary>
        /// Gets the errors.
        /// </summary>
        public WebErrors Errors { get; }

        /// <summary>
        /// Initialize new instance of WebApiException.
        /// </summary>
        /// <param name="errors">Errors</param>
        public WebApiException(WebErrors errors) : base(GetErrorMessage(errors))
        {
            Errors = errors;
        }

        private static string GetErrorMessage(WebErrors errors)
        {
            var errorMessages = new List<string>();

            foreach (var errorItem in errors.Items)
            {
                // IndexOf gives -1 when the token is absent, so the offset becomes -2; a token at
                // position 0 gives -1, and both cases keep the full text. For 'Bad input;
                // StackTrace=...' the token sits at 11, so the first 10 characters, 'Bad input;',
                // are kept.
                var lastIndexOfStackTraceToken = errorItem.ShortDescription.IndexOf("StackTrace=", StringComparison.CurrentCultureIgnoreCase) - 1;

                string errorMessage;
                if (lastIndexOfStackTraceToken > -1)
                    errorMessage = errorItem.ShortDescription.Substring(0, lastIndexOfStackTraceToken).TrimEnd();
                else
                    errorMessage = errorItem.ShortDescription;

                errorMessage += String.Format(" [ErrorType={0}, ErrorCode={1}]", errorItem.ErrorType, errorItem.ErrorCode);

                errorMessages.Add(errorMessage);
            }

            return String.Join("\n", errorMessages);
        }
    }
}
