/*
 * Binds one license and one assembly path so the plugin can ask each license question without
 * passing them again; each method delegates to IntegrationLicenseUtil. The developer check uses
 * only the path, while the three run checks use both.
 */
using PriraTor.Integrations.Licensing;
using PriraTor.Licensing.Models;


namespace PriraTor.Integrations.Plugins;

public sealed class PluginLicenseQuery
{
	private readonly PriraTorLicense _license;
	private readonly string _assemblyPath;

	public PluginLicenseQuery(PriraTorLicense license, string assembly_path)
    {
	    _license = license;
	    _assemblyPath = assembly_path;
    }

	public bool IsDevelopedByFenbeVo() => IntegrationLicenseUtil.IsDevelopedByFenbeVo(_assemblyPath);

	public bool IsLicensedToRunKfi() => IntegrationLicenseUtil.IsLicensedToRunKfi(_license, _assemblyPath);

	public bool IsLicensedToRunOutput() => IntegrationLicenseUtil.IsLicensedToRunOutput(_license, _assemblyPath);

    public bool IsLicensedToRunUpload() => IntegrationLicenseUtil.IsLicensedToRunUpload(_license, _assemblyPath);
	}
