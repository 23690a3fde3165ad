/*
 * ParkVer data access with a parameterless Get and a Set that returns a bool.
 */
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface IParkVer : IDALBasicBase<ParkVer>
    {
        ElsaFen.Common.Entities.ParkVer Get();
        bool Set(ElsaFen.Common.Entities.ParkVer ver);
    }
}
