/*
 * T_Citizen record access adding one lookup that takes a DateTime.
 */
using System;
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface IRecordCitizen : IDALBasicBase<T_Citizen>
    {
        T_Citizen GetLastInfo(DateTime dt);
    }
}
