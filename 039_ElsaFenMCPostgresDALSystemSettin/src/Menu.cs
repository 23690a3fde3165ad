/*
 * Binds the Menu entity to BaseDAL and IMenu, adding no members of its own.
 */
using ElsaFen.MC.IDAL;


using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.SystemSetting
{
    public class Menu:BaseDAL<ElsaFen.Common.Entities.Menu>,IMenu
    {
    }
}
