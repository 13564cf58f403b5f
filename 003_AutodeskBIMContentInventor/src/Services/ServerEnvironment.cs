/*
 * Server environments numbered 0 to 2; PROD is an alias for Production.
 */
namespace Autodesk.BIMContent.Inventor.Services;

public enum ServerEnvironment
{
	Production = 0,
	Staging = 1,
	Development = 2,
	PROD = Production
}
