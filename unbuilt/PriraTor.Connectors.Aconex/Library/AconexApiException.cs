/*
 * Turns an API error document into an exception whose message is a readable text chosen by the
 * error code, keeping the parsed Error for callers that need the code, description or request
 * details. Codes not listed in the switch fall back to the description supplied by the server.
 */
using System;
using System.Reflection;
using PriraTor.Connectors.Aconex.Library.Schema;
using JetBrains.Annotations;

namespace PriraTor.Connectors.Aconex.Library
{
   [UsedImplicitly(ImplicitUseKindFlags.Access)]
   [Obfuscation(Exclude = true)]
   internal class AconexApiException : Exception
   {
      private readonly Error _errorInfo;

      /// <summary>
      /// GetErrorMessage runs before the base constructor, so a null error_info throws
      /// NullReferenceException before the object exists.
      /// </summary>
      public AconexApiException(Error error_info)
         : base(GetErrorMessage(error_info))
      {
         _errorInfo = error_info;
      }

      /// <summary>
      /// Exposes the parsed error so callers can branch on ErrorCode rather than parsing Message.
      /// </summary>
      public Error ErrorInfo => _errorInfo;

      private static string GetErrorMessage(Error error_info)
      {
         // Matching is exact and case-sensitive, because a C# string switch compares ordinally;
         // e.g. login_failed falls through to the default.
         switch (error_info.ErrorCode)
         {
            // Connection & login errors
            case "LOGIN_FAILED": return "Login credentials are invalid";
            case "LOGIN_FAILED_FOR_ORG": return "Organisation has not beed granted access to the Web Services API";
            case "LOGIN_FAILED_FOR_PROJECT": return "User has not been granted access to the Web Services API on this project";
            case "API_NOT_ENABLED_FOR_PROJECT": return "The Web Services API has not been enabled for this project";
            case "PROJECT_DISCONNECTED": return "This project is disconnected";
            case "PROJECT_NOT_ACTIVE": return "This project has been de-activated";
            case "ACCESS_FAILED_FOR_USER": return "User has not been granted access to the Web Services API";
            case "USER_NOT_ON_PROJECT": return "User has not been added to this project";
            case "USER_ACCOUNT_LOCKED": return "User account is locked";
            case "USER_ACCOUNT_DISABLED": return "User account is disabled";
            case "USER_PASSWORD_EXPIRED": return "User password has expired";
            case "USER_PASSWORD_RESET": return "User password needs to be reset by admin";
            case "NO_SUITABLE_AUTHENTICATION_METHOD": return "Authentication headers are missing";
            case "TWO_STEP_VERIFICATION_REQUIRED_FOR_ACCESS": return "2-step verification such as OAuth is required";
            case "SSO_REQUIRED_FOR_ACCESS": return "Single sign-on is required";

            // Service errors
            case "INVALID_PARAMETER_VALUE": return "Invalid parameter in path or query string";
            case "INTERNAL_ERROR": return "Internal server error";
            case "OPERATION_NOT_SUPPORTED": return "Method not found";
            case "OPERATION_DEPRECATED": return "Method is no longer available";
            case "PROJECT_NOT_FOUND": return "Project cannot be found";
            case "UNEXPECTED_PARAMETER": return "Unexpected parameter in request";
            case "CONCURRENCY_THROTTLE_LIMIT_REACHED": return "Too many concurrent requests";
            case "MAX_FREQUENCY_THROTTLE_LIMIT_REACHED": return "Too many requests";
            // Unknown codes pass the server's ErrorDescription through unchanged; if that is null,
            // Exception supplies its own default message.
            default: return error_info.ErrorDescription;
         }
      }
   }
}
