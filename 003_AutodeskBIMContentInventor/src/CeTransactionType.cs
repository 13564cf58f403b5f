/*
 * Names three transaction kinds, numbered 1 to 3, with no zero member.
 */
using Inventor;

namespace Autodesk.BIMContent.Inventor;

public enum CeTransactionType
{
	TransactionNormal = 1,
	TransactionGlobal = 2,
	TransactionUnidentified = 3
}
