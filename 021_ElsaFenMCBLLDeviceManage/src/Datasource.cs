/*
 * Holds an integer time and a double money amount as settable virtual properties, with an empty
 * constructor.
 */
using Framework.Utility;
using Framework.DBAccess;
using Framework.ModelBase;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
namespace ElsaFen.MC.BLL.DeviceManage
{
    public class Datasource
    {
        public Datasource()
        {
        }

        public virtual int time { get; set; }
        public virtual double money { get; set; }
    }
}
