/*
 * Two contracts: one returns a CloudConfigEnvironment, and the other exposes read-only service
 * base URLs and client keys as strings.
 */
using Autodesk.BIMContent.Inventor.Services.DTO;

namespace Autodesk.BIMContent.Inventor.Services;

public interface ICloudConfigProvider
{
	CloudConfigEnvironment GetConfig();
}

public interface ICloudConfigService
{
	string DCServicesBaseUrl { get; }
	string IndApiBaseUrl { get; }
	string RFAExportUrl { get; }
	string LDMobileKey { get; }
	string LDClientStreamUrl { get; }
	string IdentityApiBaseUrl { get; }
}
