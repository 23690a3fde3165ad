/*
 * Data-access class for deleted employee entities; it adds nothing beyond BaseDAL.
 */
using Framework.DBAccess;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.MSSQLDAL.HR
{
    public class DeletedEmployee : BaseDAL<Common.Entities.DeletedEmployee>, IDeletedEmployee
    {
    }
}
