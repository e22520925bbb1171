/*
 * Wait dialog whose only operation is being closed through SafeClose.
 */
namespace PriraTor.Integrations.Connectors.Client;

public interface IWaitDialog
{
    void SafeClose();
}
