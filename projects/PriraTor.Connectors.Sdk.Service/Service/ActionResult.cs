using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.Sdk.Service;

/// <summary>Outcome of a service call: a status and the error messages that go with it.</summary>
public class ActionResult
{
    public ActionResult()
    {
    }

    public ActionResult(StatusCodes status)
    {
        Status = status;
    }

    public ActionResult(StatusCodes status, string error)
        : this(status, error == null ? null : new[] { error })
    {
    }

    public ActionResult(StatusCodes status, IEnumerable<string> errors)
    {
        Status = status;
        Errors = errors?.ToList();
    }

    public StatusCodes Status { get; set; }

    /// <summary>Null when no error was given.</summary>
    public IEnumerable<string> Errors { get; }

    public bool InteractiveAuthorisationRequired => Status == StatusCodes.AuthenticationRequired;
}
