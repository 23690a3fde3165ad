/*
 * Declares an empty TransferData class with no members.
 */
using Framework.DBAccess;
using System.Security.Cryptography;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
namespace ElsaFen.MC.BLL.SystemSetting
{
    public class TransferData
    {
	}
}
