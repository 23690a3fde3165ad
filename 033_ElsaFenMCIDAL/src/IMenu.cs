/*
 * Data-access contract for Menu entities, inheriting IDALBasicBase with no added members.
 */
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface IMenu : IDALBasicBase<Menu>
    {
    }
}
