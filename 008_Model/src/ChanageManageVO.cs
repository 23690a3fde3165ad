/*
 * Carries a single person id string, empty by default.
 */
using System;

namespace Model
{
    public class ChanageManageVO
    {

        public String persPersonId = "";
    }
}
